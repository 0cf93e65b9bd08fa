/*
 * Tests each call action by clicking PhoneForm's buttons on the device that WindowTest loads, then
 * checking the selected call's state, its contacts and which buttons are enabled. Which buttons
 * are enabled follows the Actions that DemoCall.Refresh gives each state. For example, a Connected
 * call is offered the transfer-complete, cancel and conference actions only while another call is
 * Held.
 */
using System.Windows.Forms;
using UC.Common.Device;
using Xunit;

namespace Device.Demo.Tests
{
	public class CallJobTests : WindowTest
	{
		[Fact]
		public void MakeCallPlacesARingingOutgoingCallToTel()
		{
			_form.tTel.Text = "555";
			_form.bMakeCall.PerformClick();

			var call = _form.SelectedCall;
			Assert.Equal(CallDirection.Outgoing, call.Direction);
			Assert.Equal(CallState.Ringing, call.CallState);
			// The caller is "100" because WindowTest loads the device with ExternalTel "100", and
			// an outgoing call's caller is the owner's contact.
			Assert.Equal("100", call.CallerContact.Tel);
			Assert.Equal("555", call.CalledContact.Tel);
		}

		[Fact]
		public void IncomingRingsWithAnswerHangupAndDeflectEnabled()
		{
			_form.bIncoming.PerformClick();

			var call = _form.SelectedCall;
			Assert.Equal(CallDirection.Incoming, call.Direction);
			Assert.Equal(CallState.Ringing, call.CallState);
			Assert.Equal(_form.tTel.Text, call.CallerContact.Tel);
			Assert.True(_form.bAnswer.Enabled);
			Assert.True(_form.bHangup.Enabled);
			Assert.True(_form.bDeflect.Enabled);
			// A Ringing incoming call gets Answer, Hangup and Deflect but no Hold.
			Assert.False(_form.bHold.Enabled);
		}

		[Fact]
		public void AnswerConnectsTheCallAndItsItemTextFollows()
		{
			_form.bIncoming.PerformClick();
			// The item text contains the call's state, so it shows the state change after Answer.
			Assert.Contains("Ringing", _form.lCalls.GetItemText(_form.lCalls.Items[0]));

			_form.bAnswer.PerformClick();

			Assert.Equal(CallState.Connected, _form.SelectedCall.CallState);
			Assert.Contains("Connected", _form.lCalls.GetItemText(_form.lCalls.Items[0]));
			Assert.True(_form.bHold.Enabled);
			Assert.True(_form.bBlind.Enabled);
			Assert.True(_form.bSetupXfer.Enabled);
			Assert.False(_form.bAnswer.Enabled);
			Assert.False(_form.bCompleteXfer.Enabled);
		}

		[Fact]
		public void AnsweredConnectsARingingOutgoingCall()
		{
			_form.bMakeCall.PerformClick();

			// Refresh offers Answer to any Ringing call, whatever its direction, so an outgoing
			// call can be connected too.
			_form.bAnswered.PerformClick();

			Assert.Equal(CallState.Connected, _form.SelectedCall.CallState);
		}

		[Theory]
		[InlineData("bHangup")]
		[InlineData("MissedButton")]
		public void HangupAndMissedEndTheCall(string button)
		{
			_form.bIncoming.PerformClick();

			((Button)_form.Controls[button]).PerformClick();

			// Hangup ends the call through Leave, which removes it from the device and raises
			// CallRemoved, so the list becomes empty.
			Assert.Empty(_form.lCalls.Items);
		}

		[Fact]
		public void HoldAndUnholdEachWorkOnlyInTheirState()
		{
			_form.bIncoming.PerformClick();
			_form.bAnswer.PerformClick();

			// Held gives only Hangup and Unhold, and Connected gives Hold but not Unhold, so the
			// two buttons take turns.
			_form.bHold.PerformClick();
			Assert.Equal(CallState.Held, _form.SelectedCall.CallState);
			Assert.False(_form.bHold.Enabled);
			Assert.True(_form.bUnhold.Enabled);

			_form.bUnhold.PerformClick();
			Assert.Equal(CallState.Connected, _form.SelectedCall.CallState);
			Assert.True(_form.bHold.Enabled);
			Assert.False(_form.bUnhold.Enabled);
		}

		[Theory]
		[InlineData("bDeflect", false)]
		[InlineData("bBlind", true)]
		public void DeflectAndBlindHandTheCallToTheResourcesTel(string button, bool answered)
		{
			_form.bIncoming.PerformClick();
			// Deflect is offered only on a Ringing incoming call and TransferBlind only on a
			// Connected one, so the blind case answers first.
			if (answered)
				_form.bAnswer.PerformClick();
			// The call is kept here because it leaves the list when it is handed over.
			var call = _form.SelectedCall;

			((Button)_form.Controls[button]).PerformClick();

			// On an incoming call HandOver replaces CalledContact, which is the owner's end.
			Assert.Equal(Resources.Tel, call.CalledContact.Tel);
			Assert.Empty(_form.lCalls.Items);
		}

		[Fact]
		public void SetupXferHoldsTheCallAndConnectsAConsultCall()
		{
			var first = SetUpTransfer();

			var consult = _form.SelectedCall;
			Assert.Equal(CallState.Held, first.CallState);
			Assert.Equal(CallState.Connected, consult.CallState);
			Assert.Equal(Resources.Tel, consult.CalledContact.Tel);
			// The consult call is Connected while the first is Held, so Refresh adds the
			// transfer-complete, cancel and conference actions.
			Assert.True(_form.bCompleteXfer.Enabled);
			Assert.True(_form.bCancelXfer.Enabled);
			Assert.True(_form.bConference.Enabled);
		}

		[Fact]
		public void CompleteXferHandsBothCallsOn()
		{
			SetUpTransfer();

			// Complete ends both calls through Leave, so CallRemoved is raised twice.
			_form.bCompleteXfer.PerformClick();

			Assert.Empty(_form.lCalls.Items);
		}

		[Fact]
		public void CancelXferEndsTheConsultCallAndReconnectsTheFirst()
		{
			var first = SetUpTransfer();

			_form.bCancelXfer.PerformClick();

			// Cancel ends the consult call and sets the held one back to Connected.
			Assert.Single(_form.lCalls.Items);
			Assert.Same(first, _form.SelectedCall);
			Assert.Equal(CallState.Connected, first.CallState);
		}

		[Fact]
		public void ConferenceJoinsBothCalls()
		{
			var first = SetUpTransfer();
			var consult = _form.SelectedCall;

			_form.bConference.PerformClick();

			// Both calls go to Conference, where Refresh leaves them only Hangup.
			Assert.Equal(CallState.Conference, first.CallState);
			Assert.Equal(CallState.Conference, consult.CallState);
		}

		[Fact]
		public void MeetingAddsAConferenceCallWithTel()
		{
			_form.MeetingButton.PerformClick();

			var call = _form.SelectedCall;
			Assert.Equal(CallState.Conference, call.CallState);
			// A meeting is an outgoing call, so its tel is the called contact.
			Assert.Equal(_form.tTel.Text, call.CalledContact.Tel);
		}
	}
}
