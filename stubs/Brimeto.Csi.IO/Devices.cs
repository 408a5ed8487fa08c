// Stand-in for Brimeto.Csi.IO, the outside library through which the PC finds and joins an
// instrument's Wi-Fi network. Only the members G3DTools calls are here; the device side is in
// Win32/DeviceManager.cs.
using System;
using System.Net;

namespace Brimeto.Csi.IO
{
    /// <summary>
    /// Kinds of link a device provider looks for.
    /// </summary>
    public enum LinkType
    {
        Wifi
    }

    /// <summary>
    /// State of the PC's link to one network.
    /// </summary>
    public enum ConnectionState
    {
        Disconnected,
        Connected,
        ConnectionLost
    }

    /// <summary>
    /// Identifies a device found by a discovery.
    /// </summary>
    public interface IDeviceInfo
    {
    }

    /// <summary>
    /// The PC's present link to a Wi-Fi network and the address it was given there.
    /// </summary>
    public class WifiConnectionStatus
    {
        public ConnectionState ConnectionState { get; set; }

        public IPAddress IPAddress { get; set; }
    }

    public class DeviceDiscoveredEventArgs : EventArgs
    {
        public DeviceDiscoveredEventArgs(IDeviceInfo deviceInfo)
        {
            DeviceInfo = deviceInfo;
        }

        public IDeviceInfo DeviceInfo { get; private set; }
    }

    public class WifiConnectionStatusEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Raised while joining a secured network; the handler sets Key.
    /// </summary>
    public class KeyEventArgs : EventArgs
    {
        public string Key { get; set; }
    }

    /// <summary>
    /// One Wi-Fi network the PC can see.
    /// </summary>
    public interface IWifiDevice
    {
        string SSID { get; }

        WifiConnectionStatus ConnectionStatus { get; }

        event EventHandler<KeyEventArgs> KeyRequested;

        event EventHandler<WifiConnectionStatusEventArgs> ConnectionStatusChanged;

        /// <summary>
        /// Joins the PC to this network; blocks, calling <paramref name="doEvents"/> while it waits.
        /// </summary>
        void Connect(Action doEvents);
    }

    /// <summary>
    /// Finds the devices of one link type.
    /// </summary>
    public interface IDeviceProvider
    {
        /// <summary>
        /// Starts a search; each device found raises IDeviceManager.DeviceDiscovered, and
        /// <paramref name="callback"/> runs when the search ends.
        /// </summary>
        void StartDiscovery(AsyncCallback callback);

        object GetDevice(IDeviceInfo deviceInfo);
    }

    public interface IDeviceManager
    {
        event EventHandler<DeviceDiscoveredEventArgs> DeviceDiscovered;

        IDeviceProvider GetDeviceProvider<TDevice>(LinkType linkType);
    }
}
