// Stand-in for the host's SDK library UC.Common: runs an action on a control's own thread.
using System;
using System.Windows.Forms;

namespace UC.Common.Windows.Extensions
{
    public static class ControlExtensions
    {
        public static void SmartInvoke(this Control control, Action action)
        {
            if (control.InvokeRequired)
                control.Invoke(action);
            else
                action();
        }
    }
}
