/*
 * A WinForms panel for a demo telephony device: it lists the device's calls, turns action buttons
 * on or off from the selected call's state, and sends each button press to the selected call.
 * Calls join and leave the list through the telephony feature's CallCreated and CallRemoved
 * events, each handled inside SmartInvoke. Call actions go through _smartInvoke, which finds the
 * selected call and shows any exception in a message box. A timer places and hangs up calls in
 * turn, keeping the placed call in _toggledCall between ticks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DemoFeatures;
using UC.Common;
using UC.Common.Core;
using UC.Common.Device;
using UC.Common.Device.Features;
using UC.Common.EventArgs;
using UC.Common.Extensions;
using UC.Common.Windows.Extensions;

namespace Device.Demo
{
	public class PhoneForm : Form
	{
		/// <summary>
		/// One CallItem per listed call. This is bindingSource1's data source, so the list box and
		/// every button's Enabled binding follow its current item.
		/// </summary>
		private readonly BindingList<CallItem> _bindings = new BindingList<CallItem>();
		private readonly DemoDevice _device;
		private readonly ITelephonyFeature _telephony;
		/// <summary>
		/// The call placed by the timer, or null when the next tick should place a new call.
		/// </summary>
		private Call _toggledCall;
		private System.ComponentModel.IContainer components;

		private BindingList<CallItem> Bindings
		{
			get { return _bindings; }
		}

		public PhoneForm(DemoDevice device)
		{
			InitializeComponent();

			_device = device;
			_telephony = device.TelephonyFeature();
			_telephony.CallCreated += DemoDevice_Telephony_CallCreated;
			_telephony.CallRemoved += Device_Telephony_CallRemoved;
			// lCalls already uses bindingSource1 as its data source, so it shows each CallItem's
			// StateStr, and selecting a row moves the current item that all the button bindings
			// below read.
			bindingSource1.DataSource = Bindings;
			lCalls.DisplayMember = nameof(CallItem.StateStr);
			// Each button is enabled only while the matching Can* property of the selected item is
			// true.
			bAnswer.DataBindings.Add("Enabled", bindingSource1, "CanAnswer", true, DataSourceUpdateMode.OnPropertyChanged);
			bHangup.DataBindings.Add("Enabled", bindingSource1, "CanHangup", true, DataSourceUpdateMode.OnPropertyChanged);
			bHold.DataBindings.Add("Enabled", bindingSource1, "CanHold", true, DataSourceUpdateMode.OnPropertyChanged);
			bUnhold.DataBindings.Add("Enabled", bindingSource1, "CanUnhold", true, DataSourceUpdateMode.OnPropertyChanged);
			bCancelXfer.DataBindings.Add("Enabled", bindingSource1, "CanCancelXfer", true, DataSourceUpdateMode.OnPropertyChanged);
			bCompleteXfer.DataBindings.Add("Enabled", bindingSource1, "CanCompleteXfer", true, DataSourceUpdateMode.OnPropertyChanged);
			bConference.DataBindings.Add("Enabled", bindingSource1, "CanConference", true, DataSourceUpdateMode.OnPropertyChanged);
			bSetupXfer.DataBindings.Add("Enabled", bindingSource1, "CanSetupXfer", true, DataSourceUpdateMode.OnPropertyChanged);
			bBlind.DataBindings.Add("Enabled", bindingSource1, "CanBlind", true, DataSourceUpdateMode.OnPropertyChanged);
			bDeflect.DataBindings.Add("Enabled", bindingSource1, "CanDeflect", true, DataSourceUpdateMode.OnPropertyChanged);
			MyTelTextBox.Text = _device.OwnerContactExt.Tel;
		}

		private void Device_Telephony_CallRemoved(object sender, CallEventArgs e)
		{
			this.SmartInvoke(() =>
			{
				// Matches by the item's current call using ==. If no item matches, nothing
				// changes. If more than one item matches, SingleOrDefault throws.
				var binding = Bindings.SingleOrDefault(b => b.GetCurrentCall() == e.Call);
				if (binding != null)
				{
					Bindings.Remove(binding);
				}
			});
		}

		private void DemoDevice_Telephony_CallCreated(object sender, CallEventArgs e)
		{
			this.SmartInvoke(() =>
			{
				// The new item is appended at the end, so list order is creation order.
				var b = new CallItem(e.Call);
				Bindings.Add(b);
				// Each item refreshes itself when its call changes. Mono does not push an item's change
				// to the list box or to the buttons, so the list box repaints its text and the buttons
				// re-read their Enabled bindings from the current item; unlike a reset of the
				// bindings, this keeps the list's selection.
				e.Call.Updated += delegate { this.SmartInvoke(() =>
				{
					b.RefreshFromCall();
					lCalls.Invalidate();
					foreach (var binding in Controls.OfType<Button>().SelectMany(button => button.DataBindings.Cast<Binding>()))
						binding.ReadValue();
				}); };
			});
		}

		public Call SelectedCall
		{
			// Null when nothing is selected.
			get { return (lCalls.SelectedItem as CallItem)?.GetCurrentCall(); }
		}

		internal Call GetPreviousSelectedCall()
		{
			// Returns the call of the item just above the selection, wrapping from the first row
			// to the last. With 3 items and index 2 selected it returns item 1; with index 0
			// selected it returns item 2. With a single item it returns the selected call itself.
			return (lCalls.Items[(lCalls.SelectedIndex == 0 ? lCalls.Items.Count : lCalls.SelectedIndex)-1] as CallItem)?.GetCurrentCall();
		}

		/// <summary>
		/// SelectedCall is read when the wrapper runs, not when it is built. With no selection a
		/// NullReferenceException is thrown inside the try of the overload below, so it reaches
		/// onError like any failure of the action.
		/// </summary>
		private Task _smartInvoke(Func<Call, Task> action, Action<Exception> onError = null)
		{
			return _smartInvoke(() =>
			{
				if (SelectedCall == null)
					throw new NullReferenceException("SelectedCall is missing");

				return action(SelectedCall);
			}, onError);
		}

		/// <summary>
		/// When onError is given, every exception, whether thrown by action() itself or by the
		/// awaited task, goes to it and the returned task completes normally. Without onError, the
		/// exception is rethrown with its stack trace.
		/// </summary>
		private static async Task _smartInvoke(Func<Task> action, Action<Exception> onError = null)
		{
			try
			{
				await action();
			}
			catch (Exception ex)
			{
				if (onError == null)
					throw;
				onError(ex);
			}
		}

		private void OnError(Exception ex)
		{
			// ToString includes the exception type and stack trace, not just the message.
			ShowError(ex.ToString());
		}

		private void ShowError(string msg, MessageBoxIcon icon = MessageBoxIcon.Error)
		{
			MessageBox.Show(this, msg, Resources.DemoTitle, MessageBoxButtons.OK, icon);
		}

		private async void DemoCallBtn_Click(object sender, EventArgs e)
		{
			// The number is read from tTel at the moment of the click.
			await _smartInvoke(() => _telephony.MakeCall(tTel.Text), OnError);
		}

		private void IncomingBtn_Click(object sender, EventArgs e)
		{
			// Not wrapped in _smartInvoke, so an exception here leaves the handler without a
			// message box.
			_device.SimulateIncomingCall(tTel.Text);
		}

		private async void SetupXfer_Click(object sender, EventArgs e)
		{
			await _smartInvoke(call => call.TransferConsult(Resources.Tel, null), OnError);
		}

		private void FormMain_Load(object sender, EventArgs e)
		{
		}

		private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

		private void FormMain_VisibleChanged(object sender, EventArgs e)
		{
		}

		void MeetingButton_Click(object sender, EventArgs e)
		{
			_device.SimulateMeeting(tTel.Text);
		}

		async void CompleteXfer_Click(object sender, EventArgs e)
		{
			// Completes the transfer between the selected call and the call above it in the list,
			// so row order decides which two calls are paired.
			await _smartInvoke(call => call.TransferComplete(GetPreviousSelectedCall()), OnError);
		}

		async void CancelXfer_Click(object sender, EventArgs e)
		{
			await _smartInvoke(call => call.TransferCancel(GetPreviousSelectedCall()), OnError);
		}

		async void ConferenceBtn_Click(object sender, EventArgs e)
		{
			await _smartInvoke(call => call.Conference(GetPreviousSelectedCall()), OnError);
		}

		async void DemoAnswerBtn_Click(object sender, EventArgs e)
		{
			await _smartInvoke(call => call.Answer(), OnError);
		}

		async void DemoHoldBtn_Click(object sender, EventArgs e)
		{
			await _smartInvoke(call => call.Hold(), OnError);
		}

		async void DemoUnholdBtn_Click(object sender, EventArgs e)
		{
			await _smartInvoke(call => call.Unhold(), OnError);
		}

		async void DemoDeflectBtn_Click(object sender, EventArgs e)
		{
			await _smartInvoke(call => call.Deflect(Resources.Tel), OnError);
		}

		async void DemoTransferBtn_Click(object sender, EventArgs e)
		{
			await _smartInvoke(call => call.TransferBlind(Resources.Tel), OnError);
		}

		async void DemoHangupBtn_Click(object sender, EventArgs e)
		{
			await _smartInvoke(call => call.Hangup(), OnError);
		}

		void LoginButton_Click(object sender, EventArgs e)
		{
			// Runs on CheckedChanged, so the label's Checked state has already flipped. The label
			// starts checked and Online, and each click flips both the device and the label.
			_device.IsOnline = !_device.IsOnline;

			LoginLabel.BackColor = LoginLabel.Checked ? Color.Lime : Color.Red;
			LoginLabel.Text = LoginLabel.Checked ? Resources.LoginStatusOnline : Resources.LoginStatusOffline;
		}

		async void AnsweredBtn_Click(object sender, EventArgs e)
		{
			await _smartInvoke(call => call.Answer(), OnError);
		}

		private void MissedButton_Click(object sender, EventArgs e)
		{
			// The task is not awaited. Failures still reach OnError, because onError is given.
			_smartInvoke(call => call.Hangup(), OnError);
		}

		private void TimerButton_Click(object sender, EventArgs e)
		{
			// The timer interval is 2000 ms. While it runs, one tick places a call and the next
			// hangs it up, so each call lasts about two seconds.
			missedTimer.Enabled = !missedTimer.Enabled;
		}

		async void MissedTimer_Tick(object sender, EventArgs e)
		{
			if (_toggledCall == null)
			{
				// Ticks keep firing while MakeCall is awaited, so a slow call can let a second tick
				// see the field still empty.
				_toggledCall = await _telephony.MakeCall(tTel.Text);
			}
			else
			{
				// The field is cleared first, so a hangup that fails (the call has already ended)
				// still lets the next tick place a call.
				var call = _toggledCall;
				_toggledCall = null;
				// The lambda uses the local copy, so it keeps the call even though the field is
				// already cleared.
				await _smartInvoke(() => call.Hangup(), OnError);
			}
		}

		async void ReloadButton_Click(object sender, EventArgs e)
		{
			// LoadInfo is read and edited before Unload, then passed to Load only after Unload has
			// finished.
			var info = _device.LoadInfo;
			info.ExternalTel = MyTelTextBox.Text;
			await _device.Unload();
			await _device.Load(info);
		}

		/// <summary>
		/// components owns bindingSource1 and missedTimer, so disposing it also stops the timer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region WinForms Designer

		/// <summary>
		/// Builds and lays out the controls and wires their event handlers. It runs before the
		/// constructor adds the data bindings, which rely on bindingSource1 existing.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhoneForm));
			lCalls = new System.Windows.Forms.ListBox();
			bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			bAnswer = new System.Windows.Forms.Button();
			bHold = new System.Windows.Forms.Button();
			bUnhold = new System.Windows.Forms.Button();
			bBlind = new System.Windows.Forms.Button();
			bMakeCall = new System.Windows.Forms.Button();
			tTel = new System.Windows.Forms.TextBox();
			bSetupXfer = new System.Windows.Forms.Button();
			bHangup = new System.Windows.Forms.Button();
			bDeflect = new System.Windows.Forms.Button();
			bCompleteXfer = new System.Windows.Forms.Button();
			bConference = new System.Windows.Forms.Button();
			bCancelXfer = new System.Windows.Forms.Button();
			Label2 = new System.Windows.Forms.Label();
			bIncoming = new System.Windows.Forms.Button();
			bAnswered = new System.Windows.Forms.Button();
			LoginLabel = new System.Windows.Forms.CheckBox();
			MissedButton = new System.Windows.Forms.Button();
			missedTimer = new System.Windows.Forms.Timer(this.components);
			TimerButton = new System.Windows.Forms.Button();
			MeetingButton = new System.Windows.Forms.Button();
			MyTelTextBox = new System.Windows.Forms.TextBox();
			label1 = new System.Windows.Forms.Label();
			ReloadButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(bindingSource1)).BeginInit();
			this.SuspendLayout();
			//
			//lCalls
			//
			lCalls.BackColor = System.Drawing.SystemColors.Window;
			lCalls.Cursor = System.Windows.Forms.Cursors.Default;
			lCalls.DataSource = bindingSource1;
			lCalls.ForeColor = System.Drawing.SystemColors.WindowText;
			lCalls.IntegralHeight = false;
			lCalls.ItemHeight = 15;
			lCalls.Location = new System.Drawing.Point(7, 11);
			lCalls.Name = "lCalls";
			lCalls.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lCalls.Size = new System.Drawing.Size(338, 51);
			lCalls.TabIndex = 90;
			//
			//bAnswer
			//
			bAnswer.BackColor = System.Drawing.SystemColors.Control;
			bAnswer.Cursor = System.Windows.Forms.Cursors.Default;
			bAnswer.Enabled = false;
			bAnswer.ForeColor = System.Drawing.SystemColors.ControlText;
			bAnswer.Location = new System.Drawing.Point(349, 10);
			bAnswer.Name = "bAnswer";
			bAnswer.RightToLeft = System.Windows.Forms.RightToLeft.No;
			bAnswer.Size = new System.Drawing.Size(80, 25);
			bAnswer.TabIndex = 89;
			bAnswer.Text = "Answer";
			bAnswer.UseVisualStyleBackColor = true;
			bAnswer.Click += new System.EventHandler(DemoAnswerBtn_Click);
			//
			//bHold
			//
			bHold.BackColor = System.Drawing.SystemColors.Control;
			bHold.Cursor = System.Windows.Forms.Cursors.Default;
			bHold.Enabled = false;
			bHold.ForeColor = System.Drawing.SystemColors.ControlText;
			bHold.Location = new System.Drawing.Point(349, 66);
			bHold.Name = "bHold";
			bHold.RightToLeft = System.Windows.Forms.RightToLeft.No;
			bHold.Size = new System.Drawing.Size(80, 25);
			bHold.TabIndex = 88;
			bHold.Text = "Hold";
			bHold.UseVisualStyleBackColor = true;
			bHold.Click += new System.EventHandler(DemoHoldBtn_Click);
			//
			//bUnhold
			//
			bUnhold.BackColor = System.Drawing.SystemColors.Control;
			bUnhold.Cursor = System.Windows.Forms.Cursors.Default;
			bUnhold.Enabled = false;
			bUnhold.ForeColor = System.Drawing.SystemColors.ControlText;
			bUnhold.Location = new System.Drawing.Point(349, 94);
			bUnhold.Name = "bUnhold";
			bUnhold.RightToLeft = System.Windows.Forms.RightToLeft.No;
			bUnhold.Size = new System.Drawing.Size(80, 25);
			bUnhold.TabIndex = 87;
			bUnhold.Text = "Unhold";
			bUnhold.UseVisualStyleBackColor = true;
			bUnhold.Click += new System.EventHandler(DemoUnholdBtn_Click);
			//
			//bBlind
			//
			bBlind.BackColor = System.Drawing.SystemColors.Control;
			bBlind.Cursor = System.Windows.Forms.Cursors.Default;
			bBlind.Enabled = false;
			bBlind.ForeColor = System.Drawing.SystemColors.ControlText;
			bBlind.Location = new System.Drawing.Point(100, 94);
			bBlind.Name = "bBlind";
			bBlind.RightToLeft = System.Windows.Forms.RightToLeft.No;
			bBlind.Size = new System.Drawing.Size(80, 25);
			bBlind.TabIndex = 86;
			bBlind.Text = "Blind";
			bBlind.UseVisualStyleBackColor = true;
			bBlind.Click += new System.EventHandler(DemoTransferBtn_Click);
			//
			//bMakeCall
			//
			bMakeCall.BackColor = System.Drawing.SystemColors.Control;
			bMakeCall.Cursor = System.Windows.Forms.Cursors.Default;
			bMakeCall.ForeColor = System.Drawing.SystemColors.ControlText;
			bMakeCall.Location = new System.Drawing.Point(266, 66);
			bMakeCall.Name = "bMakeCall";
			bMakeCall.RightToLeft = System.Windows.Forms.RightToLeft.No;
			bMakeCall.Size = new System.Drawing.Size(80, 25);
			bMakeCall.TabIndex = 85;
			bMakeCall.Text = "MakeCall";
			bMakeCall.UseVisualStyleBackColor = true;
			bMakeCall.Click += new System.EventHandler(DemoCallBtn_Click);
			//
			//tTel
			//
			tTel.AcceptsReturn = true;
			tTel.BackColor = System.Drawing.SystemColors.Window;
			tTel.Cursor = System.Windows.Forms.Cursors.IBeam;
			tTel.ForeColor = System.Drawing.SystemColors.WindowText;
			tTel.Location = new System.Drawing.Point(183, 66);
			tTel.MaxLength = 0;
			tTel.Name = "tTel";
			tTel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			tTel.Size = new System.Drawing.Size(79, 23);
			tTel.TabIndex = 84;
			tTel.Text = "demo";
			//
			//bSetupXfer
			//
			bSetupXfer.BackColor = System.Drawing.SystemColors.Control;
			bSetupXfer.Cursor = System.Windows.Forms.Cursors.Default;
			bSetupXfer.Enabled = false;
			bSetupXfer.ForeColor = System.Drawing.SystemColors.ControlText;
			bSetupXfer.Location = new System.Drawing.Point(183, 94);
			bSetupXfer.Name = "bSetupXfer";
			bSetupXfer.RightToLeft = System.Windows.Forms.RightToLeft.No;
			bSetupXfer.Size = new System.Drawing.Size(80, 25);
			bSetupXfer.TabIndex = 83;
			bSetupXfer.Text = "SetupXfer";
			bSetupXfer.UseVisualStyleBackColor = true;
			bSetupXfer.Click += new System.EventHandler(SetupXfer_Click);
			//
			//bHangup
			//
			bHangup.BackColor = System.Drawing.SystemColors.Control;
			bHangup.Cursor = System.Windows.Forms.Cursors.Default;
			bHangup.Enabled = false;
			bHangup.ForeColor = System.Drawing.SystemColors.ControlText;
			bHangup.Location = new System.Drawing.Point(349, 38);
			bHangup.Name = "bHangup";
			bHangup.RightToLeft = System.Windows.Forms.RightToLeft.No;
			bHangup.Size = new System.Drawing.Size(80, 25);
			bHangup.TabIndex = 82;
			bHangup.Text = "Hangup";
			bHangup.UseVisualStyleBackColor = true;
			bHangup.Click += new System.EventHandler(DemoHangupBtn_Click);
			//
			//bDeflect
			//
			bDeflect.BackColor = System.Drawing.SystemColors.Control;
			bDeflect.Cursor = System.Windows.Forms.Cursors.Default;
			bDeflect.Enabled = false;
			bDeflect.ForeColor = System.Drawing.SystemColors.ControlText;
			bDeflect.Location = new System.Drawing.Point(266, 94);
			bDeflect.Name = "bDeflect";
			bDeflect.RightToLeft = System.Windows.Forms.RightToLeft.No;
			bDeflect.Size = new System.Drawing.Size(80, 25);
			bDeflect.TabIndex = 78;
			bDeflect.Text = "Deflect";
			bDeflect.UseVisualStyleBackColor = true;
			bDeflect.Click += new System.EventHandler(DemoDeflectBtn_Click);
			//
			//bCompleteXfer
			//
			bCompleteXfer.BackColor = System.Drawing.SystemColors.Control;
			bCompleteXfer.Cursor = System.Windows.Forms.Cursors.Default;
			bCompleteXfer.Enabled = false;
			bCompleteXfer.ForeColor = System.Drawing.SystemColors.ControlText;
			bCompleteXfer.Location = new System.Drawing.Point(100, 122);
			bCompleteXfer.Name = "bCompleteXfer";
			bCompleteXfer.RightToLeft = System.Windows.Forms.RightToLeft.No;
			bCompleteXfer.Size = new System.Drawing.Size(80, 25);
			bCompleteXfer.TabIndex = 75;
			bCompleteXfer.Text = "CompleteXfer";
			bCompleteXfer.UseVisualStyleBackColor = true;
			bCompleteXfer.Click += new System.EventHandler(CompleteXfer_Click);
			//
			//bConference
			//
			bConference.BackColor = System.Drawing.SystemColors.Control;
			bConference.Cursor = System.Windows.Forms.Cursors.Default;
			bConference.Enabled = false;
			bConference.ForeColor = System.Drawing.SystemColors.ControlText;
			bConference.Location = new System.Drawing.Point(266, 122);
			bConference.Name = "bConference";
			bConference.RightToLeft = System.Windows.Forms.RightToLeft.No;
			bConference.Size = new System.Drawing.Size(80, 25);
			bConference.TabIndex = 74;
			bConference.Text = "Conference";
			bConference.UseVisualStyleBackColor = true;
			bConference.Click += new System.EventHandler(ConferenceBtn_Click);
			//
			//bCancelXfer
			//
			bCancelXfer.BackColor = System.Drawing.SystemColors.Control;
			bCancelXfer.Cursor = System.Windows.Forms.Cursors.Default;
			bCancelXfer.Enabled = false;
			bCancelXfer.ForeColor = System.Drawing.SystemColors.ControlText;
			bCancelXfer.Location = new System.Drawing.Point(183, 122);
			bCancelXfer.Name = "bCancelXfer";
			bCancelXfer.RightToLeft = System.Windows.Forms.RightToLeft.No;
			bCancelXfer.Size = new System.Drawing.Size(80, 25);
			bCancelXfer.TabIndex = 73;
			bCancelXfer.Text = "CancelXfer";
			bCancelXfer.UseVisualStyleBackColor = true;
			bCancelXfer.Click += new System.EventHandler(CancelXfer_Click);
			//
			//Label2
			//
			Label2.BackColor = System.Drawing.SystemColors.Control;
			Label2.Cursor = System.Windows.Forms.Cursors.Default;
			Label2.ForeColor = System.Drawing.SystemColors.ControlText;
			Label2.Location = new System.Drawing.Point(97, 69);
			Label2.Name = "Label2";
			Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			Label2.Size = new System.Drawing.Size(80, 20);
			Label2.TabIndex = 93;
			Label2.Text = "Tel";
			Label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//bIncoming
			//
			bIncoming.BackColor = System.Drawing.SystemColors.Control;
			bIncoming.Cursor = System.Windows.Forms.Cursors.Default;
			bIncoming.ForeColor = System.Drawing.Color.Firebrick;
			bIncoming.Location = new System.Drawing.Point(7, 66);
			bIncoming.Name = "bIncoming";
			bIncoming.RightToLeft = System.Windows.Forms.RightToLeft.No;
			bIncoming.Size = new System.Drawing.Size(80, 25);
			bIncoming.TabIndex = 94;
			bIncoming.Text = "Incoming";
			bIncoming.UseVisualStyleBackColor = true;
			bIncoming.Click += new System.EventHandler(IncomingBtn_Click);
			//
			//bAnswered
			//
			bAnswered.BackColor = System.Drawing.SystemColors.Control;
			bAnswered.Cursor = System.Windows.Forms.Cursors.Default;
			bAnswered.ForeColor = System.Drawing.Color.Firebrick;
			bAnswered.Location = new System.Drawing.Point(7, 94);
			bAnswered.Name = "bAnswered";
			bAnswered.RightToLeft = System.Windows.Forms.RightToLeft.No;
			bAnswered.Size = new System.Drawing.Size(80, 25);
			bAnswered.TabIndex = 95;
			bAnswered.Text = "Answered";
			bAnswered.UseVisualStyleBackColor = true;
			bAnswered.Click += new System.EventHandler(AnsweredBtn_Click);
			//
			//LoginLabel
			//
			LoginLabel.Appearance = System.Windows.Forms.Appearance.Button;
			LoginLabel.BackColor = System.Drawing.Color.Lime;
			LoginLabel.Checked = true;
			LoginLabel.CheckState = System.Windows.Forms.CheckState.Checked;
			LoginLabel.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			LoginLabel.Location = new System.Drawing.Point(349, 122);
			LoginLabel.Name = "LoginLabel";
			LoginLabel.Size = new System.Drawing.Size(80, 25);
			LoginLabel.TabIndex = 96;
			LoginLabel.Text = "Online";
			LoginLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			LoginLabel.UseVisualStyleBackColor = false;
			LoginLabel.CheckedChanged += new System.EventHandler(LoginButton_Click);
			//
			//MissedButton
			//
			MissedButton.BackColor = System.Drawing.SystemColors.Control;
			MissedButton.Cursor = System.Windows.Forms.Cursors.Default;
			MissedButton.ForeColor = System.Drawing.Color.Firebrick;
			MissedButton.Location = new System.Drawing.Point(7, 122);
			MissedButton.Name = "MissedButton";
			MissedButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
			MissedButton.Size = new System.Drawing.Size(80, 25);
			MissedButton.TabIndex = 97;
			MissedButton.Text = "Missed";
			MissedButton.UseVisualStyleBackColor = true;
			MissedButton.Click += new System.EventHandler(MissedButton_Click);
			//
			//missedTimer
			//
			missedTimer.Interval = 2000;
			missedTimer.Tick += new System.EventHandler(MissedTimer_Tick);
			//
			//TimerButton
			//
			TimerButton.BackColor = System.Drawing.Color.Red;
			TimerButton.Cursor = System.Windows.Forms.Cursors.Default;
			TimerButton.ForeColor = System.Drawing.Color.White;
			TimerButton.Location = new System.Drawing.Point(7, 153);
			TimerButton.Name = "TimerButton";
			TimerButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
			TimerButton.Size = new System.Drawing.Size(80, 25);
			TimerButton.TabIndex = 98;
			TimerButton.Text = "Interrupt";
			TimerButton.UseVisualStyleBackColor = false;
			TimerButton.Click += new System.EventHandler(TimerButton_Click);
			//
			//MeetingButton
			//
			MeetingButton.BackColor = System.Drawing.SystemColors.ActiveCaption;
			MeetingButton.Cursor = System.Windows.Forms.Cursors.Default;
			MeetingButton.ForeColor = System.Drawing.SystemColors.ControlText;
			MeetingButton.Location = new System.Drawing.Point(100, 153);
			MeetingButton.Name = "MeetingButton";
			MeetingButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
			MeetingButton.Size = new System.Drawing.Size(80, 25);
			MeetingButton.TabIndex = 99;
			MeetingButton.Text = "CancelInt";
			MeetingButton.UseVisualStyleBackColor = false;
			MeetingButton.Click += new System.EventHandler(MeetingButton_Click);
			//
			//MyTelTextBox
			//
			MyTelTextBox.AcceptsReturn = true;
			MyTelTextBox.BackColor = System.Drawing.SystemColors.Window;
			MyTelTextBox.Cursor = System.Windows.Forms.Cursors.IBeam;
			MyTelTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
			MyTelTextBox.Location = new System.Drawing.Point(267, 155);
			MyTelTextBox.MaxLength = 0;
			MyTelTextBox.Name = "MyTelTextBox";
			MyTelTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
			MyTelTextBox.Size = new System.Drawing.Size(79, 23);
			MyTelTextBox.TabIndex = 100;
			//
			//label1
			//
			label1.BackColor = System.Drawing.SystemColors.Control;
			label1.Cursor = System.Windows.Forms.Cursors.Default;
			label1.ForeColor = System.Drawing.SystemColors.ControlText;
			label1.Location = new System.Drawing.Point(181, 158);
			label1.Name = "label1";
			label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			label1.Size = new System.Drawing.Size(80, 20);
			label1.TabIndex = 101;
			label1.Text = "Tel";
			label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//ReloadButton
			//
			ReloadButton.BackColor = System.Drawing.SystemColors.Control;
			ReloadButton.Cursor = System.Windows.Forms.Cursors.Default;
			ReloadButton.ForeColor = System.Drawing.SystemColors.ControlText;
			ReloadButton.Location = new System.Drawing.Point(349, 153);
			ReloadButton.Name = "ReloadButton";
			ReloadButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
			ReloadButton.Size = new System.Drawing.Size(80, 25);
			ReloadButton.TabIndex = 102;
			ReloadButton.Text = "Reload";
			ReloadButton.UseVisualStyleBackColor = true;
			ReloadButton.Click += new System.EventHandler(ReloadButton_Click);
			//
			//FormMain
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(438, 198);
			this.ControlBox = false;
			this.Controls.Add(ReloadButton);
			this.Controls.Add(MyTelTextBox);
			this.Controls.Add(label1);
			this.Controls.Add(MeetingButton);
			this.Controls.Add(TimerButton);
			this.Controls.Add(MissedButton);
			this.Controls.Add(LoginLabel);
			this.Controls.Add(bAnswered);
			this.Controls.Add(bIncoming);
			this.Controls.Add(lCalls);
			this.Controls.Add(bAnswer);
			this.Controls.Add(bHold);
			this.Controls.Add(bUnhold);
			this.Controls.Add(bBlind);
			this.Controls.Add(bMakeCall);
			this.Controls.Add(tTel);
			this.Controls.Add(bSetupXfer);
			this.Controls.Add(bHangup);
			this.Controls.Add(bDeflect);
			this.Controls.Add(bCompleteXfer);
			this.Controls.Add(bConference);
			this.Controls.Add(bCancelXfer);
			this.Controls.Add(Label2);
			this.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FormMain";
			this.Text = "Demo код";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.VisibleChanged += new System.EventHandler(this.FormMain_VisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Controls created in InitializeComponent. The constructor and handlers use them only
		/// after it has run.
		/// </summary>
		public System.Windows.Forms.ListBox lCalls;
		public System.Windows.Forms.Button bAnswer;
		public System.Windows.Forms.Button bHold;
		public System.Windows.Forms.Button bUnhold;
		public System.Windows.Forms.Button bBlind;
		public System.Windows.Forms.Button bMakeCall;
		public System.Windows.Forms.TextBox tTel;
		public System.Windows.Forms.Button bSetupXfer;
		public System.Windows.Forms.Button bHangup;
		public System.Windows.Forms.Button bDeflect;
		public System.Windows.Forms.Button bCompleteXfer;
		public System.Windows.Forms.Button bConference;
		public System.Windows.Forms.Button bCancelXfer;
		public System.Windows.Forms.Label Label2;
		public System.Windows.Forms.Button bIncoming;
		public System.Windows.Forms.Button bAnswered;
		private System.Windows.Forms.BindingSource bindingSource1;
		private System.Windows.Forms.CheckBox LoginLabel;
		public System.Windows.Forms.Button MissedButton;
		private System.Windows.Forms.Timer missedTimer;
		public System.Windows.Forms.Button TimerButton;
		public System.Windows.Forms.Button MeetingButton;
		public System.Windows.Forms.TextBox MyTelTextBox;
		public System.Windows.Forms.Label label1;
		public System.Windows.Forms.Button ReloadButton;
	}
}
