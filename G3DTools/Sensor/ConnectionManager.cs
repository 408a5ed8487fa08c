/*
 * Opens and closes the sensor link, either over Wi-Fi by network name or over a cable adapter,
 * with up to three connect attempts. Connect and CableConenct record the mode in static fields and
 * call InternalConnect or InternalCableConenct. Those create the sensor, resolve a host address
 * and queue BeginConnect through SensorManager. OnConnectionCompleted finishes each attempt,
 * releases the command queue and retries from the stored mode until the count runs out.
 * OnConnectionStateChanged tracks the live link and, on a drop, disposes the other sensor managers
 * through Disconnect. Wi-Fi scans share one device list filled by OnDeviceDiscovered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Melvovex;
using Brimeto.Csi.IO;
using Brimeto.Csi.IO.Win32;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverManagement;
using ConnectionState = Brimeto.Brasatec.Connection.ConnectionState;
namespace G3DTools.Sensor
{
    public static class ConnectionManager
    {
        private static IDeviceManager _deviceManager;
        private static IWifiDevice _connectedDevice;
        private static bool _isDiscovering;
        /// <summary>
        /// Rebuilt on each scan; OnDeviceDiscovered adds to it and keeps only the first device seen
        /// for each network name.
        /// </summary>
        private static List<IWifiDevice> _discoveredDevices;
        /// <summary>
        /// Total connect attempts per Connect or CableConenct call: _tryCount starts at 1 and
        /// OnConnectionCompleted retries while it differs from 3, so a run of failures gives
        /// attempts 1, 2 and 3.
        /// </summary>
        private static readonly int MaxTryCount;
        private static int _tryCount;
        /// <summary>
        /// Together with the two mode flags, this tells OnConnectionCompleted which internal
        /// connect to repeat on a retry.
        /// </summary>
        private static string _ssid;
        private static bool _isSsidConnect;
        private static bool _isCableConnect;
        /// <summary>
        /// Set by CancelConnect and read both before and inside the queued connect command, so a
        /// cancel that arrives after queuing still stops the attempt.
        /// </summary>
        private static bool _canceled;

        public static bool IsConnecting { get; private set; }
        public static bool IsConnected { get; private set; }
        public static bool IsAutoConnect { get; private set; }
        public static bool IsLinkDowned { get; private set; }

        static ConnectionManager()
        {
            _deviceManager = new DeviceManager();
            MaxTryCount = 3;
            _tryCount = 1;
            _canceled = false;
            // Subscribed once here, so discovery events from every later scan reach
            // OnDeviceDiscovered.
            _deviceManager.DeviceDiscovered += OnDeviceDiscovered;
        }

        public static void Dispose()
        {
            CancelConnect();
            Disconnect();
        }

        public static async Task<bool> Connect(string ssid)
        {
            // Clearing the cached device makes IsWifiConnected and GetCurrentNetwork scan again
            // instead of relying on an earlier link.
            _connectedDevice = null;
            _tryCount = 1;
            _isSsidConnect = true;
            _isCableConnect = false;
            _ssid = ssid;
            _canceled = false;
            IsAutoConnect = true;
            IsConnecting = true;
            // Completes once BeginConnect is queued or the attempt is refused; the outcome arrives
            // later through OnConnectionCompleted and IsConnected.
            return await InternalConnect(ssid);
        }

        public static bool CheckCableConnect()
        {
            // True only when an interface with the adapter description exists and lists at least
            // one DHCP server; with no such interface, the lifted comparison of null with 0 is
            // false.
            return NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(x =>
                x.Description.Contains("Brimeto Optical Instrument"))?.GetIPProperties().DhcpServerAddresses.Count > 0;
        }

        public static async Task<bool> CableConenct(bool isAutoConnect = false)
        {
            _tryCount = 1;
            _isSsidConnect = false;
            _isCableConnect = true;
            _ssid = string.Empty;
            _canceled = false;
            IsAutoConnect = isAutoConnect;
            IsConnecting = true;
            return await InternalCableConenct();
        }

        /// <summary>
        /// Returns false without acting when not connected. The managers are disposed first, while
        /// IsConnected is still true, so those whose Dispose checks it, such as AngleManager, can
        /// still queue their stop commands.
        /// </summary>
        public static bool Disconnect(DisconnectMode mode = DisconnectMode.Forget, Action disconnected = null)
        {
            if (!IsConnected || !SensorManager.IsValidSensor)
                return false;

            MeasurementManager.Dispose();
            TiltManager.Dispose();
            TrackingManager.Dispose();
            TargetsManager.Dispose();
            JoystickManager.Dispose();
            StatusManager.Dispose();
            VisionManager.Dispose();
            LightManager.Dispose();
            AngleManager.Dispose();
            SensorManager.EnqueueCommand(id =>
            {
                try
                {
                    Logger.Info($"BeginDisconnect() : DisconnectMode=[{mode}]");
                    // The caller's callback travels as the async state and is invoked in
                    // OnDisconnectCompleted.
                    SensorManager.BeginDisconnect(mode, OnDisconnectCompleted, disconnected);
                }
                catch (Exception ex)
                {
                    // No completion callback runs after a failed BeginDisconnect, so this path
                    // disposes the managers and releases the command queue itself.
                    ForceNotify(ConnectionState.Disconnected);
                    SensorManager.ErrorExt(ex, "BeginDisconnect()");
                    MeasurementManager.Dispose();
                    TiltManager.Dispose();
                    TrackingManager.Dispose();
                    TargetsManager.Dispose();
                    JoystickManager.Dispose();
                    StatusManager.Dispose();
                    VisionManager.Dispose();
                    LightManager.Dispose();
                    AngleManager.Dispose();
                    SensorManager.CompleteCommand();
                }
            }, true);

            return true;
        }

        /// <summary>
        /// Always marks the connect as canceled; the cancel command is queued only while the sensor
        /// is connecting, and the return value says whether it was.
        /// </summary>
        public static bool CancelConnect()
        {
            _canceled = true;
            if (SensorManager.IsValidSensor && SensorManager.ConnectionState == ConnectionState.Connecting)
            {
                SensorManager.EnqueueCancelCommand(id =>
                {
                    try
                    {
                        Logger.Info("CancelConnect()");
                        // Forcing the count to its maximum stops OnConnectionCompleted from
                        // retrying after the canceled attempt fails.
                        _tryCount = MaxTryCount;
                        SensorManager.CancelConnect();
                    }
                    catch (Exception ex) { SensorManager.ErrorExt(ex, "CancelConnect()"); }
                });
                return true;
            }
            return false;
        }

        /// <summary>
        /// Starts a Wi-Fi scan and polls about every millisecond until OnDiscoveryCompeted clears
        /// _isDiscovering, then returns the devices gathered by OnDeviceDiscovered.
        /// </summary>
        public static async Task<IEnumerable<IWifiDevice>> SearchAvailableNetwork()
        {
            _isDiscovering = true;
            _discoveredDevices = new List<IWifiDevice>();
            _deviceManager.GetDeviceProvider<IWifiDevice>(LinkType.Wifi).StartDiscovery(OnDiscoveryCompeted);
            while (_isDiscovering)
            {
                await Task.Delay(1);
            }
            return _discoveredDevices;
        }

        private static void OnDeviceDiscovered(object sender, DeviceDiscoveredEventArgs e)
        {
            var deviceProvider = sender as IDeviceProvider;
            var device = deviceProvider.GetDevice(e.DeviceInfo) as IWifiDevice;
            // Devices with a network name already in the list are dropped, so when several share
            // one name, the first reported is kept.
            if (device != null && _discoveredDevices.Count(x => x.SSID == device.SSID) == 0)
            {
                _discoveredDevices.Add(device);
            }
        }

        private static void OnDiscoveryCompeted(IAsyncResult ar)
        {
            _isDiscovering = false;
        }

        /// <summary>
        /// Returns true once BeginConnect is queued. It returns false when already connected, when
        /// canceled, when the network is not found, when joining fails, or when an exception
        /// occurs; each false path clears the connecting flags through ForceNotify.
        /// </summary>
        private static async Task<bool> InternalConnect(string ssid)
        {
            await SensorManager.CreateSensor(OnConnectionStateChanged, OnErrorOccurred);
            if (IsConnected)
            {
                Logger.Warning("Sensor is already connected.");
                ForceNotify(ConnectionState.Connected);
                return false;
            }
            if (_canceled)
            {
                Logger.Warning("Connect to sensor was canceled.");
                ForceNotify(ConnectionState.Disconnected);
                return false;
            }

            try
            {
                var device = await SearchAvailableNetwork(ssid);
                if (device == null)
                {
                    Logger.Warning($"[{ssid}] is not exist.");
                    ForceNotify(ConnectionState.Disconnected);
                    return false;
                }
                // The computer joins the named network when it has no Wi-Fi link, when the current
                // network cannot be found, or when it is on a network with a different name.
                if (!await IsWifiConnected())
                {
                    if (!await ConnectAvailableNetwork(ssid))
                    {
                        Logger.Warning($"Establishing wi-fi connection for [{ssid}] was failed.");
                        ForceNotify(ConnectionState.Disconnected);
                        return false;
                    }
                }
                else
                {
                    var currentNetwork = await GetCurrentNetwork();
                    if (currentNetwork == null)
                    {
                        if (!await ConnectAvailableNetwork(ssid))
                        {
                            Logger.Warning($"Establishing wi-fi connection for [{ssid}] was failed.");
                            ForceNotify(ConnectionState.Disconnected);
                            return false;
                        }
                    }
                    else if (currentNetwork.SSID != ssid)
                    {
                        if (!await ConnectAvailableNetwork(ssid))
                        {
                            Logger.Warning($"Change wi-fi connection to [{ssid}] was failed.");
                            ForceNotify(ConnectionState.Disconnected);
                            return false;
                        }
                    }
                }
                // Scans again after joining so that the device's connection status carries the
                // address used as the host.
                device = await SearchAvailableNetwork(ssid);
                if (device == null)
                {
                    Logger.Warning($"[{ssid}] is not exist.");
                    ForceNotify(ConnectionState.Disconnected);
                    return false;
                }

                var type = ConnectionType.NetworkUDP;
                var host = device.ConnectionStatus.IPAddress.ToString();
                SensorManager.EnqueueCommand(id =>
                {
                    try
                    {
                        // Checked again because a cancel can land between queuing and running;
                        // this path and the catch release the queue themselves, since
                        // OnConnectionCompleted will not run.
                        if (_canceled)
                        {
                            Logger.Warning("Connect to sensor was canceled.");
                            ForceNotify(ConnectionState.Disconnected);
                            SensorManager.CompleteCommand();
                        }
                        else
                        {
                            Logger.Info($"BeginConnect() : To=[{ssid}]");
                            SensorManager.BeginConnect(type, host, OnConnectionCompleted);
                        }
                    }
                    catch (Exception ex)
                    {
                        SensorManager.ErrorExt(ex, "BeginConnect()");
                        ForceNotify(ConnectionState.Disconnected);
                        SensorManager.CompleteCommand();
                    }
                }, true);

                return true;
            }
            catch (Exception ex)
            {
                ForceNotify(ConnectionState.Disconnected);
                SensorManager.ErrorExt(ex);
            }
            return false;
        }

        /// <summary>
        /// Follows the same flow as InternalConnect but without a Wi-Fi scan: the host is the first
        /// DHCP server address of the adapter whose description matches the cable adapter.
        /// </summary>
        private static async Task<bool> InternalCableConenct()
        {
            await SensorManager.CreateSensor(OnConnectionStateChanged, OnErrorOccurred);
            if (IsConnected)
            {
                Logger.Warning("Sensor is already connected.");
                ForceNotify(ConnectionState.Disconnected);
                return false;
            }
            if (_canceled)
            {
                Logger.Warning("Connect to sensor was canceled.");
                ForceNotify(ConnectionState.Disconnected);
                return false;
            }

            try
            {
                var type = ConnectionType.NetworkUDP;
                var host = string.Empty;
                var networkInterface = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(x =>
                    x.Description.Contains("Brimeto Optical Instrument"));
                if (networkInterface != null)
                {
                    var ipProps = networkInterface.GetIPProperties();
                    host = ipProps.DhcpServerAddresses[0].ToString();
                }
                else
                {
                    Logger.Warning("Cable is not connected.");
                    ForceNotify(ConnectionState.Disconnected);
                    return false;
                }
                SensorManager.EnqueueCommand(id =>
                {
                    try
                    {
                        if (_canceled)
                        {
                            Logger.Warning("Connect to sensor was canceled.");
                            ForceNotify(ConnectionState.Disconnected);
                            SensorManager.CompleteCommand();
                        }
                        else
                        {
                            Logger.Info("BeginConnect() : To=[Cable]");
                            SensorManager.BeginConnect(type, host, OnConnectionCompleted);
                        }
                    }
                    catch (Exception ex)
                    {
                        SensorManager.ErrorExt(ex, "BeginConnect()");
                        ForceNotify(ConnectionState.Disconnected);
                        SensorManager.CompleteCommand();
                    }
                }, true);

                return true;
            }
            catch (Exception ex)
            {
                ForceNotify(ConnectionState.Disconnected);
                SensorManager.ErrorExt(ex);
            }
            return false;
        }

        /// <summary>
        /// Scans for the network, joins it with the key supplied by OnKeyRequested and caches the
        /// device. The key handler is detached in finally whatever the outcome, and an exception
        /// from Connect yields false.
        /// </summary>
        private static async Task<bool> ConnectAvailableNetwork(string ssid)
        {
            var device = await SearchAvailableNetwork(ssid);
            try
            {
                device.KeyRequested += OnKeyRequested;
                device.Connect(System.Windows.Forms.Application.DoEvents);
                _connectedDevice = device;

                // Watching the status lets OnConnectionStatusChanged drop the cached device when
                // this link ends.
                _connectedDevice.ConnectionStatusChanged += OnConnectionStatusChanged;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                device.KeyRequested -= OnKeyRequested;
            }
        }

        /// <summary>
        /// A disconnected or lost link clears the cache, so the next IsWifiConnected or
        /// GetCurrentNetwork call scans again.
        /// </summary>
        private static void OnConnectionStatusChanged(object sender, WifiConnectionStatusEventArgs e)
        {
            var device = sender as IWifiDevice;
            if (device != null)
            {
                if (device.ConnectionStatus.ConnectionState == Brimeto.Csi.IO.ConnectionState.Disconnected ||
                    device.ConnectionStatus.ConnectionState == Brimeto.Csi.IO.ConnectionState.ConnectionLost)
                {
                    _connectedDevice = null;
                    device.ConnectionStatusChanged -= OnConnectionStatusChanged;
                }
            }
        }

        private static void OnKeyRequested(object sender, KeyEventArgs e)
        {
            e.Key = "<WIFI_KEY>";
        }

        /// <summary>
        /// Returns the first scanned device whose network name equals ssid, or null when none does.
        /// </summary>
        private static async Task<IWifiDevice> SearchAvailableNetwork(string ssid)
        {
            var devices = await SearchAvailableNetwork();
            foreach (var d in devices)
            {
                if (d.SSID == ssid)
                {
                    return d;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the cached device if set; otherwise scans for the first device reporting
        /// Connected, caches it and returns it, or returns null.
        /// </summary>
        private static async Task<IWifiDevice> GetCurrentNetwork()
        {
            if (_connectedDevice != null)
            {
                return _connectedDevice;
            }
            var devices = await SearchAvailableNetwork();
            foreach (var d in devices)
            {
                if (d.ConnectionStatus.ConnectionState == Brimeto.Csi.IO.ConnectionState.Connected)
                {
                    if (_connectedDevice == null)
                        _connectedDevice = d;
                    return d;
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the same lookup as GetCurrentNetwork but answers only whether a connected device
        /// exists.
        /// </summary>
        private static async Task<bool> IsWifiConnected()
        {
            if (_connectedDevice != null)
                return true;
            var devices = await SearchAvailableNetwork();
            foreach (var d in devices)
            {
                if (d.ConnectionStatus.ConnectionState == Brimeto.Csi.IO.ConnectionState.Connected)
                {
                    if (_connectedDevice == null)
                        _connectedDevice = d;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Ends each connect attempt. CompleteCommand in finally releases the queue on success and
        /// failure alike. An InstrumentInUseException sets the count to its maximum so no retry
        /// follows, and a canceled operation is logged as a warning rather than an error.
        /// </summary>
        private static async void OnConnectionCompleted(IAsyncResult ar)
        {
            bool isSuccess = true;
            try
            {
                SensorManager.EndConnect(ar);
                Logger.Info("EndConnect()");
            }
            catch (Exception ex)
            {
                if (ex is Brimeto.Brasatec.OperationCanceledException)
                {
                    Logger.Warning(ex.Message);
                    Logger.Info("EndConnect()");
                }
                else SensorManager.ErrorExt(ex, "EndConnect()");
                if (ex is InstrumentInUseException) _tryCount = MaxTryCount;
                isSuccess = false;
            }
            finally
            {
                SensorManager.CompleteCommand();
            }

            if (!isSuccess)
            {
                // Retry trace with a maximum of 3: a failure at count 1 retries and moves to 2, a
                // failure at 2 retries and moves to 3, and a failure at 3 stops and clears the
                // connecting flags.
                if (_tryCount == MaxTryCount)
                {
                    IsAutoConnect = false;
                    IsConnecting = false;
                }
                else
                {
                    if (_isSsidConnect) await InternalConnect(_ssid);
                    else if (_isCableConnect) await InternalCableConenct();
                    _tryCount++;
                }
            }
            else
            {
                IsAutoConnect = false;
                IsConnecting = false;
                IsConnected = true;
                Logger.Info(
                    $"Connected : Name=[{SensorManager.Name}], Model=[{SensorManager.Model}], Serial=[{SensorManager.SerialNumber}], Firmware=[{SensorManager.FwNumber}]");
            }
        }

        /// <summary>
        /// The finally block runs whether EndDisconnect throws or not: it releases the queue, runs
        /// the caller's callback passed through Disconnect and disposes the managers again.
        /// </summary>
        private static void OnDisconnectCompleted(IAsyncResult ar)
        {
            try
            {
                SensorManager.EndDisconnect(ar);
                Logger.Info("EndDisconnect()");
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex, "EndDisconnect()");
            }
            finally
            {
                SensorManager.CompleteCommand();
                (ar.AsyncState as Action)?.Invoke();
                MeasurementManager.Dispose();
                TiltManager.Dispose();
                TrackingManager.Dispose();
                TargetsManager.Dispose();
                JoystickManager.Dispose();
                StatusManager.Dispose();
                VisionManager.Dispose();
                LightManager.Dispose();
                AngleManager.Dispose();
            }
        }

        private static void OnErrorOccurred(object sender, SensorErrorEventArgs e)
        {
            SensorManager.ErrorExt(e.Exception, "Sensor error occurred!!");
        }

        /// <summary>
        /// Link-down handling fires on a sensor state of Disconnected outside a connect attempt, or
        /// on ConnectionLost, so disconnects during a connect attempt are not treated as a drop.
        /// </summary>
        private static void OnConnectionStateChanged(object sender, ConnectionStateChangedEventArgs e)
        {
            Logger.Info($"State : Type=[Connection], State=[{e.ConnectionState}]");
            SensorDataManager.SetConnectionState(e.ConnectionState);

            // The first test reads SensorManager.ConnectionState, while the second reads the state
            // carried by the event.
            if ((SensorManager.ConnectionState == ConnectionState.Disconnected && !IsConnecting)
                || SensorManager.ConnectionState == ConnectionState.ConnectionLost)
            {
                IsLinkDowned = true;
                ViewAdapter.HideLive();
                ViewAdapter.HideBubble();
                // Disconnect runs before IsConnected is cleared because it returns early when
                // IsConnected is false.
                Disconnect();
                IsConnected = false;
                App.SendMessage(@"@_STS023");//LinkDown
            }
            else if (!IsLinkDowned || e.ConnectionState != ConnectionState.Connected)
            {
                // After a drop, a Connected event alone is ignored and IsConnected stays false;
                // any other state clears IsLinkDowned, so for example Connecting followed by
                // Connected sets IsConnected true again.
                IsLinkDowned = false;
                IsConnected = e.ConnectionState == ConnectionState.Connected;
            }
        }

        /// <summary>
        /// Ends connecting mode by clearing IsAutoConnect and IsConnecting.
        /// </summary>
        private static void ForceNotify(ConnectionState state)
        {
            IsAutoConnect = false;
            IsConnecting = false;
        }
    }
}
