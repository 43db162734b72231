// Stand-in for WMI's event watcher (System.Management): Mono's throws NotImplementedException, and
// WMI is Windows' own service. SignalDeviceChange plays the device change that Windows would report.
using System.Collections;
using System.Threading;

namespace System.Management
{
    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    public class EventArrivedEventArgs : EventArgs
    {
    }

    public class ManagementEventWatcher
    {
        private static readonly ArrayList started = new ArrayList();
        private readonly string query;

        public ManagementEventWatcher(string query)
        {
            this.query = query;
        }

        public event EventArrivedEventHandler EventArrived;

        public void Start()
        {
            lock (started) started.Add(this);
        }

        /// <summary>
        /// Delivers a Win32_DeviceChangeEvent, on a thread of its own as WMI does, to each started
        /// watcher whose query selects that event.
        /// </summary>
        public static void SignalDeviceChange()
        {
            lock (started)
            {
                foreach (ManagementEventWatcher watcher in started)
                {
                    EventArrivedEventHandler handler = watcher.EventArrived;
                    if (handler != null && watcher.query.IndexOf("FROM Win32_DeviceChangeEvent", StringComparison.OrdinalIgnoreCase) >= 0)
                        ThreadPool.QueueUserWorkItem(delegate { handler(watcher, new EventArrivedEventArgs()); });
                }
            }
        }
    }
}
