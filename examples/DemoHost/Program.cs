// Does the host's part, no more: creates the demo device, loads it and runs the message loop.
using System;
using System.Windows.Forms;
using Device.Demo;
using UC.Common.Core;

namespace DemoHost
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			// Where Windows shows this dialog for an error in a click handler, Mono ends the program.
			Application.ThreadException += (sender, e) =>
			{
				if (new ThreadExceptionDialog(e.Exception).ShowDialog() == DialogResult.Abort)
					Application.Exit();
			};
			new DemoDevice().Load(new LoadInfo { ExternalTel = "100" });
			Application.Run();
		}
	}
}
