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
			new DemoDevice().Load(new LoadInfo { ExternalTel = "100" });
			Application.Run();
		}
	}
}
