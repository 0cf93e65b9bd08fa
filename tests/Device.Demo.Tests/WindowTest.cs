using System;
using System.Linq;
using System.Windows.Forms;
using UC.Common.Core;
using UC.Common.Device;
using Xunit;

// Each test drives a window on its own thread's message queue; one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Device.Demo.Tests
{
	/// <summary>
	/// Loads the device as the host does and reaches the window that Load shows; the window is
	/// closed after each test.
	/// </summary>
	public abstract class WindowTest : IDisposable
	{
		protected readonly DemoDevice _device = new DemoDevice();
		protected readonly PhoneForm _form;

		protected WindowTest()
		{
			_device.Load(new LoadInfo { ExternalTel = "100" });
			_form = Application.OpenForms.OfType<PhoneForm>().Single();
		}

		public void Dispose()
		{
			_form.Close();
		}

		protected CheckBox OnlineBox
		{
			get { return (CheckBox)_form.Controls["LoginLabel"]; }
		}

		/// <summary>
		/// An answered incoming call put on hold by SetupXfer, with the consult call selected.
		/// </summary>
		protected Call SetUpTransfer()
		{
			_form.bIncoming.PerformClick();
			_form.bAnswer.PerformClick();
			var first = _form.SelectedCall;
			_form.bSetupXfer.PerformClick();
			_form.lCalls.SelectedIndex = 1;
			return first;
		}
	}
}
