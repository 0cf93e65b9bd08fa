using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using UC.Common;
using UC.Common.Core;
using UC.Common.Device;
using UC.Common.Device.Features;
using UC.Common.EventArgs;

namespace Device.Demo
{
	/// <summary>
	/// The simulated phone system: it holds the owner's calls, does their actions and shows the
	/// device's PhoneForm. After every change each call gets its Actions anew and raises Updated.
	/// </summary>
	public class DemoDevice : IDevice, ITelephonyFeature
	{
		private readonly List<DemoCall> _calls = new List<DemoCall>();
		private PhoneForm _form;
		private int _lastHostId;

		public event EventHandler<CallEventArgs> CallCreated;
		public event EventHandler<CallEventArgs> CallRemoved;

		/// <summary>
		/// Starts true, as the form's online box starts checked. While false no call is placed.
		/// </summary>
		public bool IsOnline { get; set; } = true;

		public LoadInfo LoadInfo { get; private set; }

		public Contact OwnerContactExt { get; private set; }

		public Task Load(LoadInfo info)
		{
			LoadInfo = info;
			OwnerContactExt = new Contact(info.ExternalTel);
			// The form reads the owner's tel when it is built, and is kept across reloads.
			if (_form == null)
			{
				_form = new PhoneForm(this);
				_form.Show();
			}
			return Task.CompletedTask;
		}

		public Task Unload()
		{
			foreach (var call in _calls.ToList())
				call.Leave();
			return Task.CompletedTask;
		}

		public Task<Call> MakeCall(string tel)
		{
			var call = Add(CallDirection.Outgoing, new Contact(tel), CallState.Ringing);
			Changed();
			return Task.FromResult<Call>(call);
		}

		public void SimulateIncomingCall(string tel)
		{
			Add(CallDirection.Incoming, new Contact(tel), CallState.Ringing);
			Changed();
		}

		/// <summary>
		/// A call with tel that the owner has already joined as a meeting.
		/// </summary>
		public void SimulateMeeting(string tel)
		{
			Add(CallDirection.Outgoing, new Contact(tel), CallState.Conference);
			Changed();
		}

		private DemoCall Add(CallDirection direction, Contact farEnd, CallState state)
		{
			if (!IsOnline)
				throw new InvalidOperationException("The device is offline: no call is placed");
			var call = new DemoCall(this, (++_lastHostId).ToString(), direction, farEnd, state);
			_calls.Add(call);
			CallCreated?.Invoke(this, new CallEventArgs(call));
			return call;
		}

		private void Changed()
		{
			var anyHeld = _calls.Any(c => c.CallState == CallState.Held);
			foreach (var call in _calls.ToList())
				call.Refresh(anyHeld);
		}

		private class DemoCall : Call
		{
			private readonly DemoDevice _device;

			public DemoCall(DemoDevice device, string hostId, CallDirection direction, Contact farEnd, CallState state)
			{
				_device = device;
				HostId = hostId;
				Direction = direction;
				StartTimeUtc = DateTime.UtcNow;
				CallState = state;
				CallerContact = direction == CallDirection.Outgoing ? device.OwnerContactExt : farEnd;
				CalledContact = direction == CallDirection.Outgoing ? farEnd : device.OwnerContactExt;
			}

			/// <summary>
			/// Sets Actions from the call's state; anyHeld tells whether a call of the device is Held.
			/// </summary>
			internal void Refresh(bool anyHeld)
			{
				switch (CallState)
				{
					case CallState.Ringing:
						Actions = CallAction.Answer | CallAction.Hangup | (Direction == CallDirection.Incoming ? CallAction.Deflect : 0);
						break;
					case CallState.Connected:
						Actions = CallAction.Hangup | CallAction.Hold | CallAction.TransferBlind | CallAction.TransferConsult
							| (anyHeld ? CallAction.TransferComplete | CallAction.TransferCancel | CallAction.Conference : 0);
						break;
					case CallState.Held:
						Actions = CallAction.Hangup | CallAction.Unhold;
						break;
					default:
						Actions = CallAction.Hangup;
						break;
				}
				RaiseUpdated();
			}

			/// <summary>
			/// The call ends on this device: it can do nothing more and CallRemoved is raised.
			/// </summary>
			internal void Leave()
			{
				Actions = 0;
				_device._calls.Remove(this);
				_device.CallRemoved?.Invoke(_device, new CallEventArgs(this));
			}

			public override Task Answer()
			{
				// On an outgoing call this is the far end answering.
				return Do(CallAction.Answer, () => CallState = CallState.Connected);
			}

			public override Task Hangup()
			{
				return Do(CallAction.Hangup, Leave);
			}

			public override Task Hold()
			{
				return Do(CallAction.Hold, () => CallState = CallState.Held);
			}

			public override Task Unhold()
			{
				return Do(CallAction.Unhold, () => CallState = CallState.Connected);
			}

			public override Task Deflect(string tel)
			{
				return Do(CallAction.Deflect, () => HandOver(tel));
			}

			public override Task TransferBlind(string tel)
			{
				return Do(CallAction.TransferBlind, () => HandOver(tel));
			}

			/// <summary>
			/// Holds this call and places a consult call, which the demo's far end answers at once.
			/// </summary>
			public override Task TransferConsult(string tel, Contact contact)
			{
				return Do(CallAction.TransferConsult, () =>
				{
					_device.Add(CallDirection.Outgoing, contact ?? new Contact(tel), CallState.Connected);
					CallState = CallState.Held;
				});
			}

			public override Task TransferComplete(Call other)
			{
				return Do(CallAction.TransferComplete, () =>
				{
					var held = HeldOther(other);
					Leave();
					held.Leave();
				});
			}

			public override Task TransferCancel(Call other)
			{
				return Do(CallAction.TransferCancel, () =>
				{
					var held = HeldOther(other);
					Leave();
					held.CallState = CallState.Connected;
				});
			}

			public override Task Conference(Call other)
			{
				return Do(CallAction.Conference, () =>
				{
					var held = HeldOther(other);
					CallState = CallState.Conference;
					held.CallState = CallState.Conference;
				});
			}

			private Task Do(CallAction action, Action change)
			{
				if (!Actions.HasFlag(action))
					throw new InvalidOperationException(action + " is refused while the call is " + CallState);
				change();
				_device.Changed();
				return Task.CompletedTask;
			}

			/// <summary>
			/// The owner's end of the call goes to tel, and the call leaves this device.
			/// </summary>
			private void HandOver(string tel)
			{
				if (Direction == CallDirection.Incoming)
					CalledContact = new Contact(tel);
				else
					CallerContact = new Contact(tel);
				Leave();
			}

			private static DemoCall HeldOther(Call other)
			{
				if (other?.CallState != CallState.Held)
					throw new InvalidOperationException("The other call must be Held, not " + other?.CallState);
				return (DemoCall)other;
			}
		}
	}
}
