// Plays the host application, which can't be had here: it loads the component into a window, hands
// it a message service that replays a trace file, and runs one measurement while the window is
// open. The component's view is WPF, so this runs on Windows only.
using System;
using System.Windows.Forms;
using Vector.CANalyzer;
using Vector.CANalyzer.Ethernet.NetworkMonitor;

namespace Example
{
    /// <summary>The host's help, written to the console.</summary>
    internal class ConsoleApplication : IApplication
    {
        public void ShowHelp(int helpId)
        {
            Console.WriteLine("Help page " + helpId);
        }
    }

    internal static class Program
    {
        /// <summary>Usage: Example TRACE_FILE</summary>
        [STAThread]
        private static void Main(string[] args)
        {
            TraceMessageService messageService = new TraceMessageService(args[0]);

            MainControl control = new MainControl(new ConsoleApplication());
            control.Dock = DockStyle.Fill;
            Form form = new Form { Text = control.Text, Size = control.MinimumSize };
            form.Controls.Add(control);

            control.IPNetworkMonitorManager = messageService;
            control.AllowDataTransfert(true);
            control.StartMeasurement();
            form.FormClosing += (sender, e) => control.StopMeasurement();

            Application.Run(form);
        }
    }
}
