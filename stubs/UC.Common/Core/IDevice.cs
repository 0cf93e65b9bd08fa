// Stand-in for the host's SDK library UC.Common: what the host calls on a device.
using System.Threading.Tasks;

namespace UC.Common.Core
{
    public interface IDevice
    {
        LoadInfo LoadInfo { get; }

        Task Load(LoadInfo info);

        Task Unload();
    }
}
