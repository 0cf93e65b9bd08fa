// Stand-in for the host's SDK library UC.Common: a call as the host sees it; the device does the actions.
using System;
using System.Threading.Tasks;

namespace UC.Common.Device
{
    /// <summary>
    /// A call as a device shows it to the host: the device sets the protected properties, including
    /// Actions, and calls RaiseUpdated to tell Updated's handlers.
    /// </summary>
    public abstract class Call
    {
        public object SyncRoot { get; } = new object();

        public CallDirection Direction { get; protected set; }

        public DateTime StartTimeUtc { get; protected set; }

        public CallState CallState { get; protected set; }

        public string HostId { get; protected set; }

        public Contact CallerContact { get; protected set; }

        public Contact CalledContact { get; protected set; }

        public CallAction Actions { get; protected set; }

        public event EventHandler Updated;

        protected void RaiseUpdated()
        {
            Updated?.Invoke(this, System.EventArgs.Empty);
        }

        public abstract Task Answer();

        public abstract Task Hangup();

        public abstract Task Hold();

        public abstract Task Unhold();

        public abstract Task Deflect(string tel);

        public abstract Task TransferBlind(string tel);

        public abstract Task TransferConsult(string tel, Contact contact);

        public abstract Task TransferComplete(Call other);

        public abstract Task TransferCancel(Call other);

        public abstract Task Conference(Call other);
    }
}
