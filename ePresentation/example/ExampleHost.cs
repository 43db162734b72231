// Example host: does the part of the maker's framework program, which can't be had here, that the
// ePresentation panel needs. It records its own folder as the framework's BaseFolder, shows the
// panel beside a navigation strip that holds the panel's buttons, and prints a line on each mode change.
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ePresentation.Example
{
	public class ExampleHost
	{
		[STAThread]
		static void Main()
		{
			RegistryKey framework = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Alririo\Empowering Technology 2.0\Framework");
			framework.SetValue("BaseFolder", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));

			ePresentationCTL panel = new ePresentationCTL();
			panel.OnModeChangeUpdate += delegate(object sender, EventArgs e) { Console.WriteLine("OnModeChangeUpdate: display mode changed"); };
			panel.Dock = DockStyle.Fill;

			FlowLayoutPanel strip = new FlowLayoutPanel();
			strip.FlowDirection = FlowDirection.TopDown;
			strip.Dock = DockStyle.Left;
			strip.Width = 130;
			foreach (Control button in panel.eAcousticsCtlBtns)
				strip.Controls.Add(button);

			Form window = new Form();
			window.Text = "ePresentation";
			window.ClientSize = new System.Drawing.Size(550, 200);
			window.Controls.Add(panel);
			window.Controls.Add(strip);
			Application.Run(window);
		}
	}
}
