// Stand-in for the host's SDK library UC.Common: a device's calls as the host uses them.
using System;
using System.Threading.Tasks;
using UC.Common.EventArgs;

namespace UC.Common.Device.Features
{
    public interface ITelephonyFeature
    {
        event EventHandler<CallEventArgs> CallCreated;

        event EventHandler<CallEventArgs> CallRemoved;

        Task<Call> MakeCall(string tel);
    }
}
