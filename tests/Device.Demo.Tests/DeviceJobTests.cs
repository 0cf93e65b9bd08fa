/*
 * Tests the device as a whole: its starting state, the online switch, reloading, the stress timer,
 * and refusals when calls are driven directly. Timer tests run the message loop in PumpUntil so
 * that ticks and their calls happen inside the test. ClosingErrorBoxes closes each error box that
 * a click opens. Without it, the box's modal loop would block the test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using UC.Common.Device;
using Xunit;

namespace Device.Demo.Tests
{
	public class DeviceJobTests : WindowTest
	{
		[Fact]
		public void StartShowsTheOwnersTelOnlineAndNoCall()
		{
			Assert.True(_form.Visible);
			Assert.Equal("100", _form.MyTelTextBox.Text);
			// IsOnline starts true, and the box starts checked to match it.
			Assert.True(OnlineBox.Checked);
			Assert.Empty(_form.lCalls.Items);
		}

		[Fact]
		public void OfflinePlacesNoCallUntilOnlineAgain()
		{
			OnlineBox.Checked = false;
			Assert.False(_device.IsOnline);
			Assert.Equal(Resources.LoginStatusOffline, OnlineBox.Text);
			Assert.Equal(Color.Red, OnlineBox.BackColor);

			// Add throws the same refusal each time, but it reaches the test in two ways. The
			// make-call click shows exactly one error box. The incoming and meeting clicks let the
			// InvalidOperationException through.
			Assert.Single(ClosingErrorBoxes(_form.bMakeCall.PerformClick));
			Assert.Throws<InvalidOperationException>(() => _form.bIncoming.PerformClick());
			Assert.Throws<InvalidOperationException>(() => _form.MeetingButton.PerformClick());
			// Add throws before it stores the call, so the list stays empty.
			Assert.Empty(_form.lCalls.Items);

			OnlineBox.Checked = true;
			Assert.True(_device.IsOnline);
			Assert.Equal(Resources.LoginStatusOnline, OnlineBox.Text);
			Assert.Equal(Color.Lime, OnlineBox.BackColor);
			_form.bMakeCall.PerformClick();
			Assert.Single(_form.lCalls.Items);
		}

		[Fact]
		public void ReloadEndsEveryCallAndTakesTheNewTel()
		{
			_form.bIncoming.PerformClick();
			_form.MyTelTextBox.Text = "300";

			// Unload removes every call through Leave, working on a copy of the list. Load then
			// rebuilds the owner's contact but keeps the same form.
			_form.ReloadButton.PerformClick();

			Assert.Empty(_form.lCalls.Items);
			Assert.Equal("300", _device.LoadInfo.ExternalTel);
			Assert.Same(_form, Application.OpenForms.OfType<PhoneForm>().Single());
			_form.bMakeCall.PerformClick();
			// Outgoing calls take their caller from the rebuilt owner contact, so they now show
			// 300.
			Assert.Equal("300", _form.SelectedCall.CallerContact.Tel);
		}

		[Fact]
		public void StressTimerPlacesAndHangsUpCallsUntilClickedAgain()
		{
			_form.TimerButton.PerformClick();
			// PumpUntil waits 4.5 seconds, which is long enough for the timer both to place a call
			// and to hang it up.
			Assert.True(PumpUntil(() => _form.lCalls.Items.Count == 1));
			Assert.Equal(_form.tTel.Text, _form.SelectedCall.CalledContact.Tel);
			Assert.True(PumpUntil(() => _form.lCalls.Items.Count == 0));

			_form.TimerButton.PerformClick();
			// The second click stops the timer, so no call appears and PumpUntil returns false.
			Assert.False(PumpUntil(() => _form.lCalls.Items.Count == 1));
		}

		[Fact]
		public void StressTimerGoesOnAfterItsCallIsHungUpByHand()
		{
			_form.TimerButton.PerformClick();
			Assert.True(PumpUntil(() => _form.lCalls.Items.Count == 1));
			_form.bHangup.PerformClick();

			// The timer's hangup of the ended call is refused and shown; the next tick places a call.
			var boxes = ClosingErrorBoxes(() => Assert.True(PumpUntil(() => _form.lCalls.Items.Count == 1)));
			// Leave set the ended call's Actions to 0, so Do refuses the timer's Hangup.
			Assert.Single(boxes);
			// This stops the timer so that it does not keep running past the test.
			_form.TimerButton.PerformClick();
		}

		[Fact]
		public void DeviceRefusesAnActionTheCallLacks()
		{
			_form.bIncoming.PerformClick();
			var call = _form.SelectedCall;

			// Do finds no Hold flag and throws before the change runs, so the state stays Ringing.
			Assert.Throws<InvalidOperationException>(() => Run(call.Hold()));
			Assert.Equal(CallState.Ringing, call.CallState);
		}

		[Fact]
		public void DeviceRefusesATransferOrConferenceWithACallThatIsNotHeld()
		{
			SetUpTransfer();
			var consult = _form.SelectedCall;

			// The consult call has these actions while another call is Held. However, HeldOther
			// throws because the call passed in is Connected, and it throws before any call leaves
			// or changes.
			Assert.Throws<InvalidOperationException>(() => Run(consult.TransferComplete(consult)));
			Assert.Throws<InvalidOperationException>(() => Run(consult.TransferCancel(consult)));
			Assert.Throws<InvalidOperationException>(() => Run(consult.Conference(consult)));
			Assert.Equal(2, _form.lCalls.Items.Count);
			Assert.Equal(CallState.Connected, consult.CallState);
		}

		private static void Run(Task task)
		{
			// GetResult rethrows the task's own exception rather than wrapping it in an
			// AggregateException.
			task.GetAwaiter().GetResult();
		}

		/// <summary>
		/// Does act while a timer closes each error box that it opens, and returns those boxes.
		/// </summary>
		private static HashSet<Form> ClosingErrorBoxes(Action act)
		{
			// A set is used so that a box still open at a later tick is counted only once.
			var boxes = new HashSet<Form>();
			// A WinForms timer ticks on the message loop, which a modal box keeps running, so the
			// timer fires while act waits. Disposing it stops the ticks.
			using (var closer = new System.Windows.Forms.Timer { Interval = 50, Enabled = true })
			{
				closer.Tick += delegate
				{
					// The list is copied because closing a form changes OpenForms. PhoneForm is
					// skipped so that the window under test stays open.
					foreach (var box in Application.OpenForms.OfType<Form>().Where(f => !(f is PhoneForm)).ToList())
					{
						boxes.Add(box);
						box.Close();
					}
				};
				act();
			}
			return boxes;
		}

		/// <summary>
		/// Runs the message loop until done holds, for longer than two ticks of the 2-second timer.
		/// </summary>
		private static bool PumpUntil(Func<bool> done)
		{
			var watch = Stopwatch.StartNew();
			while (!done() && watch.ElapsedMilliseconds < 4500)
			{
				// DoEvents lets the form's timer ticks and updates run on this thread.
				Application.DoEvents();
				Thread.Sleep(10);
			}
			// done is checked once more so the result reflects the state after the last pump.
			return done();
		}
	}
}
