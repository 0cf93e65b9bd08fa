// Stand-in for the host's SDK library UC.Common: finds a device's telephony feature.
using UC.Common.Core;
using UC.Common.Device.Features;

namespace UC.Common.Extensions
{
    public static class DeviceExtensions
    {
        public static ITelephonyFeature TelephonyFeature(this IDevice device)
        {
            return (ITelephonyFeature)device;
        }
    }
}
