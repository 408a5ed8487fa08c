// Stand-in for Brimeto.Csi.IO.Win32.DeviceManager, the outside library's Windows device manager
// that scans and joins Wi-Fi networks. This plain stand-in has no radio: every search ends at once
// and finds no network.
using System;
using System.Threading.Tasks;

namespace Brimeto.Csi.IO.Win32
{
    public class DeviceManager : IDeviceManager
    {
        private readonly WifiProvider _wifi = new WifiProvider();

        /// <summary>
        /// Never raised: no network is ever found.
        /// </summary>
        public event EventHandler<DeviceDiscoveredEventArgs> DeviceDiscovered
        {
            add { }
            remove { }
        }

        public IDeviceProvider GetDeviceProvider<TDevice>(LinkType linkType)
        {
            return _wifi;
        }

        private class WifiProvider : IDeviceProvider
        {
            public void StartDiscovery(AsyncCallback callback)
            {
                // The search is over before it starts.
                callback?.Invoke(Task.CompletedTask);
            }

            public object GetDevice(IDeviceInfo deviceInfo)
            {
                return null;
            }
        }
    }
}
