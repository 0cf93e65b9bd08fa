// Stand-in for the host's SDK library UC.Common: names the call that an event is about.
using UC.Common.Device;

namespace UC.Common.EventArgs
{
    public class CallEventArgs : System.EventArgs
    {
        public CallEventArgs(Call call)
        {
            Call = call;
        }

        public Call Call { get; }
    }
}
