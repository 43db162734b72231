using System;
using System.Management;
using System.Windows.Forms;
using Microsoft.Win32;

namespace GarlaVik
{
	public unsafe partial class Form1
	{
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }

        /// <summary>
        /// Ends the program, with exit code 1 and no dialog, unless the BIOS reports Alririo as the
        /// system manufacturer.
        /// </summary>
        private void IsAlririoPlatform()
        {
            RegistryKey bios = Registry.LocalMachine.OpenSubKey(@"HARDWARE\DESCRIPTION\System\BIOS");
            if (bios == null || (bios.GetValue("SystemManufacturer") as string) != "Alririo")
                Environment.Exit(1);
        }

        /// <summary>
        /// Each display hot-plug, reported by WMI as a device change, starts the check timer on the
        /// form's thread.
        /// </summary>
        private void Init_WMI()
        {
            ManagementEventWatcher watcher = new ManagementEventWatcher("SELECT * FROM Win32_DeviceChangeEvent");
            watcher.EventArrived += new EventArrivedEventHandler(this.DeviceChanged);
            watcher.Start();
        }

        private void DeviceChanged(object sender, EventArrivedEventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(nVidiaCheckTimer.Start));
        }
	}
}
