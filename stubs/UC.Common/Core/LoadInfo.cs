// Stand-in for the host's SDK library UC.Common: the settings that the host loads a device with.
namespace UC.Common.Core
{
    public class LoadInfo
    {
        public string ExternalTel { get; set; }
    }
}
