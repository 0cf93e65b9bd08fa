/*
 * Presents one phone call as strings and booleans that a form can bind to. The Call constructor
 * keeps a reference to the call and copies its state through RefreshFromCall. The parameterless
 * constructor instead fills each text field with a fixed UiStrings entry and leaves every action
 * flag false. RefreshFromCall reads the call under its SyncRoot lock, turns contacts, state and
 * direction into text, builds a one-line label from those texts, and maps each CallAction bit of
 * the call's Actions to a flag. Each private setter but SetCurrentCall hands its field to the base
 * class's SetField together with a name taken from UiStrings.
 */
using System;
using System.Globalization;
using Resources;
using UC.Common;
using UC.Common.Device;
using UC.Common.Presentation;

namespace DemoFeatures
{
    /// <summary>
    /// Every setter is private, so only the two constructors and RefreshFromCall change this item's
    /// state; callers read it through the public getters and properties.
    /// </summary>
    class CallItem: ViewModel
    {
		/// <summary>
		/// Builds a sample item with no call attached, so GetCurrentCall returns null;
		/// RefreshFromCall needs a call and is only for items built from one. Most values here are
		/// the same UiStrings entries that the matching setters pass to SetField as names, for
		/// instance ResourceText84 for the call state.
		/// </summary>
		public CallItem()
		{
			this.SetDisplayLabel(UiStrings.ResourceText83());
            // Random().Next(20) returns 0 to 19, so the start time is now plus that many whole
            // days, formatted with the invariant culture as RefreshFromCall also does.
            this.SetStartTime(DateTime.Now.AddDays(new Random().Next(20)).ToString(CultureInfo.InvariantCulture));
			this.SetCallState(UiStrings.ResourceText84());
			this.SetHostId(UiStrings.ResourceText85());
			this.SetCalledName(UiStrings.ResourceText86());
			this.SetCallerName(UiStrings.ResourceText87());
			this.SetCalledNumber(UiStrings.ResourceText88());
			this.SetCallerNumber(UiStrings.ResourceText89());
			this.SetDirection(UiStrings.ResourceText90());
			this.SetNotes(UiStrings.ResourceText91());
		}

        /// <summary>
        /// The call is stored first because RefreshFromCall reads every value through
        /// GetCurrentCall; a null call would fail at the lock. Notes are not set on this path and
        /// stay null.
        /// </summary>
        public CallItem(Call call)
        {
            this.SetCurrentCall(call);
            this.RefreshFromCall();
        }

        /// <summary>
        /// Can be called again whenever the call changes; each run rereads the call and overwrites
        /// every field except notes.
        /// </summary>
        public void RefreshFromCall()
        {
            // Holding the lock for the whole copy means any code that also locks this SyncRoot
            // cannot change the call between reads, so texts, label and flags come from one state
            // of the call.
            lock (this.GetCurrentCall().SyncRoot)
            {
                // Direction text for the label only: Outgoing and Incoming get their own entries
                // and any other value keeps ResourceText92. The direction field itself is set
                // below from the enum's name.
                var direction = UiStrings.ResourceText92();
                if (this.GetCurrentCall().Direction == CallDirection.Outgoing)
                {
                    direction = UiStrings.ResourceText93();
                }
                else if (this.GetCurrentCall().Direction == CallDirection.Incoming)
                {
                    direction = UiStrings.ResourceText94();
                }
                this.SetStartTime(this.GetCurrentCall().StartTimeUtc.ToString(CultureInfo.InvariantCulture));
                this.SetCallState(this.GetCurrentCall().CallState.ToString());
                this.SetHostId(this.GetCurrentCall().HostId);
                // If a contact is missing, ?. yields null and ?? puts ResourceText95 in its place;
                // the same happens when the contact exists but its DisplayTel or DisplayName is
                // null.
                this.SetCallerNumber(this.GetCurrentCall().CallerContact?.DisplayTel ?? UiStrings.ResourceText95());
                this.SetCalledNumber(this.GetCurrentCall().CalledContact?.DisplayTel ?? UiStrings.ResourceText95());
                this.SetCallerName(this.GetCurrentCall().CallerContact?.DisplayName ?? UiStrings.ResourceText95());
                this.SetCalledName(this.GetCurrentCall().CalledContact?.DisplayName ?? UiStrings.ResourceText95());
                this.SetDirection(this.GetCurrentCall().Direction.ToString());
                // Must stay after the state and both numbers are set, because it reads them back
                // through the getters rather than from the call.
                this.SetDisplayLabel(this.GetCallState() + UiStrings.ResourceText96() + this.GetCallerNumber() + UiStrings.ResourceText97() + direction + UiStrings.ResourceText97() + this.GetCalledNumber());

                // Each flag is true when all bits of its CallAction value are set in Actions; for
                // example Actions of Answer | Hangup makes CanAnswer and CanHangup true.
                this.SetCanAnswer(this.GetCurrentCall().Actions.HasFlag(CallAction.Answer));
                this.SetCanHangup(this.GetCurrentCall().Actions.HasFlag(CallAction.Hangup));
                this.SetCanUnhold(this.GetCurrentCall().Actions.HasFlag(CallAction.Unhold));
                this.SetCanCancelXfer(this.GetCurrentCall().Actions.HasFlag(CallAction.TransferCancel));
                this.SetCanConference(this.GetCurrentCall().Actions.HasFlag(CallAction.Conference));
                this.SetCanCompleteXfer(this.GetCurrentCall().Actions.HasFlag(CallAction.TransferComplete));
                this.SetCanSetupXfer(this.GetCurrentCall().Actions.HasFlag(CallAction.TransferConsult));
                this.SetCanBlind(this.GetCurrentCall().Actions.HasFlag(CallAction.TransferBlind));
                this.SetCanHold(this.GetCurrentCall().Actions.HasFlag(CallAction.Hold));
                this.SetCanDeflect(this.GetCurrentCall().Actions.HasFlag(CallAction.Deflect));
                this.SetCanEvictConference(this.GetCurrentCall().Actions.HasFlag(CallAction.EvictConference));
            }
        }

		/// <summary>
		/// Read-only properties for PhoneForm's bindings, since Windows Forms binds to properties
		/// only. Each button's flag reads the action of that button.
		/// </summary>
		public string StateStr
		{
			get { return this.GetDisplayLabel(); }
		}

		public bool CanAnswer
		{
			get { return this.GetCanAnswer(); }
		}

		public bool CanHangup
		{
			get { return this.GetCanHangup(); }
		}

		public bool CanHold
		{
			get { return this.GetCanHold(); }
		}

		public bool CanUnhold
		{
			get { return this.GetCanUnhold(); }
		}

		public bool CanCancelXfer
		{
			get { return this.GetCanCancelXfer(); }
		}

		public bool CanCompleteXfer
		{
			get { return this.GetCanCompleteXfer(); }
		}

		public bool CanConference
		{
			get { return this.GetCanConference(); }
		}

		public bool CanSetupXfer
		{
			get { return this.GetCanSetupXfer(); }
		}

		public bool CanBlind
		{
			get { return this.GetCanBlind(); }
		}

		public bool CanDeflect
		{
			get { return this.GetCanDeflect(); }
		}

		/// <summary>
		/// The evict-conference flag is exposed only through this method; no matching property is
		/// declared in this class.
		/// </summary>
		public bool GetCanEvictConference()
		{
			return canEvictConference;
		}

		private void SetCanEvictConference(bool value)
		{
			this.SetField(ref this.canEvictConference, value, UiStrings.ResourceText98());
		}

		public bool GetCanDeflect()
		{
			return canDeflect;
		}

		private void SetCanDeflect(bool value)
		{
			this.SetField(ref this.canDeflect, value, UiStrings.ResourceText33());
		}

		public bool GetCanHold()
		{
			return canHold;
		}

		private void SetCanHold(bool value)
		{
			this.SetField(ref this.canHold, value, UiStrings.ResourceText30());
		}

		public bool GetCanUnhold()
		{
			return canUnhold;
		}

		private void SetCanUnhold(bool value)
		{
			this.SetField(ref this.canUnhold, value, UiStrings.ResourceText26());
		}

		public bool GetCanCancelXfer()
		{
			return canCancelXfer;
		}

		private void SetCanCancelXfer(bool value)
		{
			this.SetField(ref this.canCancelXfer, value, UiStrings.ResourceText27());
		}

		public bool GetCanHangup()
		{
			return canHangup;
		}

		private void SetCanHangup(bool value)
		{
			this.SetField(ref this.canHangup, value, UiStrings.ResourceText25());
		}

		public bool GetCanAnswer()
		{
			return canAnswer;
		}

		private void SetCanAnswer(bool value)
		{
			this.SetField(ref this.canAnswer, value, UiStrings.ResourceText24());
		}

		public bool GetCanBlind()
		{
			return canBlind;
		}

		private void SetCanBlind(bool value)
		{
			this.SetField(ref this.canBlind, value, UiStrings.ResourceText32());
		}

		public bool GetCanSetupXfer()
		{
			return canSetupXfer;
		}

		private void SetCanSetupXfer(bool value)
		{
			this.SetField(ref this.canSetupXfer, value, UiStrings.ResourceText31());
		}

		public bool GetCanConference()
		{
			return canConference;
		}

		private void SetCanConference(bool value)
		{
			this.SetField(ref this.canConference, value, UiStrings.ResourceText28());
		}

		public bool GetCanCompleteXfer()
		{
			return canCompleteXfer;
		}

		private void SetCanCompleteXfer(bool value)
		{
			this.SetField(ref this.canCompleteXfer, value, UiStrings.ResourceText29());
		}

		public string GetStartTime()
		{
			return startTime;
		}

		private void SetStartTime(string value)
		{
			this.SetField(ref this.startTime, value, UiStrings.ResourceText99());
		}

		public string GetCallState()
		{
			return callState;
		}

		private void SetCallState(string value)
		{
			this.SetField(ref this.callState, value, UiStrings.ResourceText84());
		}

		public string GetHostId()
		{
			return hostId;
		}

		private void SetHostId(string value)
		{
			this.SetField(ref this.hostId, value, UiStrings.ResourceText85());
		}

		public string GetCallerName()
		{
			return callerName;
		}

		private void SetCallerName(string value)
		{
			this.SetField(ref this.callerName, value, UiStrings.ResourceText87());
		}

		public string GetCalledName()
		{
			return calledName;
		}

		private void SetCalledName(string value)
		{
			this.SetField(ref this.calledName, value, UiStrings.ResourceText86());
		}

		public string GetCallerNumber()
		{
			return callerNumber;
		}

		private void SetCallerNumber(string value)
		{
			this.SetField(ref this.callerNumber, value, UiStrings.ResourceText89());
		}

		public string GetCalledNumber()
		{
			return calledNumber;
		}

		private void SetCalledNumber(string value)
		{
			this.SetField(ref this.calledNumber, value, UiStrings.ResourceText88());
		}

		public string GetDirection()
		{
			return direction;
		}

		private void SetDirection(string value)
		{
			this.SetField(ref this.direction, value, UiStrings.ResourceText90());
		}

		public string GetNotes()
		{
			return notes;
		}

		private void SetNotes(string value)
		{
			this.SetField(ref this.notes, value, UiStrings.ResourceText100());
		}

		public Call GetCurrentCall()
		{
			return currentCall;
		}

		/// <summary>
		/// Assigned directly, not through SetField; the reference is kept so RefreshFromCall can
		/// reread the same call later.
		/// </summary>
		private void SetCurrentCall(Call value)
		{
			this.currentCall = value;
		}

		public string GetDisplayLabel()
		{
			return displayLabel;
		}

		private void SetDisplayLabel(string value)
		{
			this.SetField(ref this.displayLabel, value, UiStrings.ResourceText22());
		}

		/// <summary>
		/// Action flags, one per CallAction value checked in RefreshFromCall; they start false and
		/// only RefreshFromCall sets them.
		/// </summary>
		private bool canEvictConference;

		private bool canDeflect;

		private bool canHold;

		private bool canUnhold;

		private bool canCancelXfer;

		private bool canHangup;

		private bool canAnswer;

		private bool canBlind;

		private bool canSetupXfer;

		private bool canConference;

		private bool canCompleteXfer;

		/// <summary>
		/// Display texts; the parameterless constructor sets all of them, while RefreshFromCall
		/// sets all but notes.
		/// </summary>
		private string startTime;

		private string callState;

		private string hostId;

		private string callerName;

		private string calledName;

		private string callerNumber;

		private string calledNumber;

		private string direction;

		private string notes;

		private Call currentCall;

		private string displayLabel;
    }
}
