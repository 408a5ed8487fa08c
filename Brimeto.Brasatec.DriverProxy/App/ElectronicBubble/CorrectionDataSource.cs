/*
 * Wraps a driver-side correction data source proxy in three settings classes: GSM dial-in, NTRIP,
 * and NTRIP with a VRS position. Each class keeps an ICorrectionDataSourceProxy, fills its base
 * settings from it through UpdateFromProxy during construction, and on each overridden setter
 * stores the value in the base class before pushing it to the proxy. Getters only return the
 * cached base value, so changes made on the proxy side appear only after UpdateFromProxy runs
 * again. Event subscriptions are not kept locally; they are handed to ListenerBridgeContainer
 * instances built with the sensor and the proxy-side register and unregister methods.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;
using Brimeto.Brasatec.Interfaces.Gnss;

namespace App.ElectronicBubble
{
    /// <summary>
    /// GSM dial-in settings backed by the proxy's GSM internal settings interface; the supported
    /// formats passed to the base come from the proxy's advanced interface.
    /// </summary>
    class GsmCorrectionDataSource : CorrectionDataSourceGSMInternalSettings, IProxyObjectHolder<ICorrectionDataSourceProxy>
    {
        /// <summary>
        /// Holds the DialInStatusChanged subscribers; built with the settings proxy's add and
        /// remove listener methods so subscriptions reach the driver side.
        /// </summary>
        private readonly Brimeto.Brasatec.DriverProxy.Common.Bridge.ListenerBridgeContainer<Brimeto.Brasatec.Interfaces.Gnss.Rtk.DialInStatusChangedEventArgs, DialInStatusListener> _dialInStatusChangedBridges;

        private static ICorrectionDataSourceGSMInternalSettingsProxy GetCorrectionDataSourceGSMInternalSettings(ICorrectionDataSourceProxy cor)
        {
            return ICorrectionDataSourceProxy.getCorrectionDataSourceGSMInternalSettings(cor);
        }

        /// <summary>
        /// ProxyObject must be set before UpdateFromProxy and before the bridge container is built,
        /// because SettingsProxy resolves through ProxyObject on every access.
        /// </summary>
        public GsmCorrectionDataSource(SensorBase sb, ICorrectionDataSourceProxy proxy) : base(CorrectionDataFormatMap.ListSupportedFormats(ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(proxy)))
        {
            this.ProxyObject = proxy;
            this.UpdateFromProxy();
            this._dialInStatusChangedBridges = new Brimeto.Brasatec.DriverProxy.Common.Bridge.ListenerBridgeContainer<Brimeto.Brasatec.Interfaces.Gnss.Rtk.DialInStatusChangedEventArgs, DialInStatusListener>(sb, this.SettingsProxy.addDialInStatusListener, this.SettingsProxy.removeDialInStatusListener);
        }

        /// <summary>
        /// Handlers are passed straight to the bridge container rather than stored in a delegate
        /// field, so subscribing is what attaches a listener on the proxy.
        /// </summary>
        public override event System.EventHandler<Brimeto.Brasatec.Interfaces.Gnss.Rtk.DialInStatusChangedEventArgs> DialInStatusChanged
        {
            add { this._dialInStatusChangedBridges.Add(value); }
            remove { this._dialInStatusChangedBridges.Remove(value); }
        }

        public override string DialCommand
        {
            get
            {
                return base.DialCommand;
            }
            set
            {
                base.DialCommand = value;

                // The base keeps a null value as given, but the proxy always receives a string:
                // null is sent as string.Empty.
                this.SettingsProxy.setDialCommand(value == null ? string.Empty : value);
            }
        }
        
        public override string DialInNumber
        {
            get
            {
                return base.DialInNumber;
            }
            set
            {
                base.DialInNumber = value;

                this.SettingsProxy.setDialInNumber(value == null ? string.Empty : value);
            }
        }

        public override string DialInitCommand
        {
            get
            {
                return base.DialInitCommand;
            }
            set
            {
                base.DialInitCommand = value;

                this.SettingsProxy.setDialInitCommand(value == null ? string.Empty : value);
            }
        }

        public override Brimeto.Brasatec.Interfaces.Gnss.Rtk.CorrectionDataFormat DataFormat
        {
            get
            {
                return base.DataFormat;
            }
            set
            {
                base.DataFormat = value;

                // The enum value is translated to the proxy's format type through
                // CorrectionDataFormatMap before being written; UpdateFromProxy applies the
                // reverse mapping.
                SettingsProxy.setDataFormat(CorrectionDataFormatMap.Map.MapKeyToValue(value));
            }
        }

        /// <summary>
        /// Resolved from ProxyObject on each access instead of being cached, so each call goes
        /// through the static accessor on ICorrectionDataSourceProxy.
        /// </summary>
        private ICorrectionDataSourceGSMInternalSettingsProxy SettingsProxy
        {
            get
            {
                return ICorrectionDataSourceProxy.getCorrectionDataSourceGSMInternalSettings(this.ProxyObject);
            }
        }

        public ICorrectionDataSourceProxy ProxyObject { get; private set; }

        /// <summary>
        /// Writes to the base members directly, not to this class's overrides, so reading from the
        /// proxy never writes the same values back to it.
        /// </summary>
        public void UpdateFromProxy()
        {
            base.DataFormat = CorrectionDataFormatMap.Map.MapValueToKey(this.SettingsProxy.getDataFormat());
            base.DialCommand = this.SettingsProxy.getDialCommand();
            base.DialInNumber = this.SettingsProxy.getDialInNumber();
            base.DialInitCommand = this.SettingsProxy.getDialInitCommand();
        }

        /// <summary>
        /// Pairs each of the seven interface dial statuses with its proxy counterpart; the listener
        /// uses the value-to-key direction to turn driver updates into event arguments.
        /// </summary>
        private class GsmModemDialStatusMap : MappingTable<GsmModemDialStatusMap, Brimeto.Brasatec.Interfaces.Gnss.Rtk.GSMModemDialStatus, GSMModemDialStatusProxy>
        {
            protected override void Fill()
            {
                base.Add(Brimeto.Brasatec.Interfaces.Gnss.Rtk.GSMModemDialStatus.CheckNetwork, GSMModemDialStatusProxy.GSMModem_CheckNetWork);
                base.Add(Brimeto.Brasatec.Interfaces.Gnss.Rtk.GSMModemDialStatus.CheckPin, GSMModemDialStatusProxy.GSMModem_CheckPin);
                base.Add(Brimeto.Brasatec.Interfaces.Gnss.Rtk.GSMModemDialStatus.Connected, GSMModemDialStatusProxy.GSMModem_Connected);
                base.Add(Brimeto.Brasatec.Interfaces.Gnss.Rtk.GSMModemDialStatus.Dialing, GSMModemDialStatusProxy.GSMModem_Dialing);
                base.Add(Brimeto.Brasatec.Interfaces.Gnss.Rtk.GSMModemDialStatus.HangingUp, GSMModemDialStatusProxy.GSMModem_HangingUp);
                base.Add(Brimeto.Brasatec.Interfaces.Gnss.Rtk.GSMModemDialStatus.Init, GSMModemDialStatusProxy.GSMModem_Init);
                base.Add(Brimeto.Brasatec.Interfaces.Gnss.Rtk.GSMModemDialStatus.Prepare, GSMModemDialStatusProxy.GSMModem_Prepare);
            }
        }

        /// <summary>
        /// Receives dial-in status callbacks from the driver side and forwards them as
        /// DialInStatusChangedEventArgs through the queue the bridge container assigns.
        /// </summary>
        private class DialInStatusListener : IDialInStatusListenerProxy, Brimeto.Brasatec.DriverProxy.Common.Bridge.IListenerBridge<Brimeto.Brasatec.Interfaces.Gnss.Rtk.DialInStatusChangedEventArgs>
        {
            public Brimeto.Brasatec.DriverProxy.Common.Bridge.IEventInvokeQueue<Brimeto.Brasatec.Interfaces.Gnss.Rtk.DialInStatusChangedEventArgs> EventInvokeQueue { get; set; }
            public EventHandler<Brimeto.Brasatec.Interfaces.Gnss.Rtk.DialInStatusChangedEventArgs> EventHandler { get; set; }

            public override void onDialInStatusChanged(DialInStatusUpdateProxy dialInStatusUpdate)
            {
                // With no queue assigned, the update is dropped; otherwise the proxy status is
                // mapped back to the interface enum and enqueued instead of raised inline.
                if (this.EventInvokeQueue == null)
                    return;
                else
                    this.EventInvokeQueue.Enqueue(new Brimeto.Brasatec.Interfaces.Gnss.Rtk.DialInStatusChangedEventArgs(GsmModemDialStatusMap.Map.MapValueToKey(dialInStatusUpdate.getStatus())));
            }

        }
    }

    /// <summary>
    /// NTRIP settings backed by the proxy's NTRIP settings interface; the data format is read and
    /// written through the advanced interface rather than the NTRIP one.
    /// </summary>
    class NtripCorrectionDataSource : CorrectionDataSourceNTRIPSettings, IProxyObjectHolder<ICorrectionDataSourceProxy>
    {
        /// <summary>
        /// Holds ConnectionStatusChanged subscribers, registered through the NTRIP settings proxy's
        /// connection state listener methods.
        /// </summary>
        private readonly Brimeto.Brasatec.DriverProxy.Common.Bridge.ListenerBridgeContainer<Brimeto.Brasatec.Interfaces.Gnss.Rtk.NtripConnectionStatusChangedEventArgs, ConnectionStatusListener> _ntripConnectionStatusGenerators;
        /// <summary>
        /// Holds MountPointRequested subscribers; this container registers through the private
        /// methods below, which set a single callback on the proxy.
        /// </summary>
        private readonly Brimeto.Brasatec.DriverProxy.Common.Bridge.ListenerBridgeContainer<Brimeto.Brasatec.Interfaces.Gnss.Rtk.MountPointRequestedEventArgs, MountPointRequestListener> _mountPointRequestBridges;

        private static ICorrectionDataSourceNTRIPSettingsProxy GetCorrectionDataSourceNTRIPSettings(ICorrectionDataSourceProxy cor)
        {
            return ICorrectionDataSourceProxy.getCorrectionDataSourceNTRIPSettings(cor);
        }

        /// <summary>
        /// Unlike the GSM class, both bridge containers are created before UpdateFromProxy runs;
        /// all three steps need ProxyObject, which is assigned first.
        /// </summary>
        public NtripCorrectionDataSource(ProxySensor pro, ICorrectionDataSourceProxy proxy) : base(CorrectionDataFormatMap.ListSupportedFormats(ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(proxy)))
        {
            this.ProxyObject = proxy;
            this._mountPointRequestBridges = new ListenerBridgeContainer<MountPointRequestedEventArgs, MountPointRequestListener>(pro, RegisterMountPointRequestBridgeFromProxySide, UnregisterMountPointRequestBridgeFromProxySide);
            this._ntripConnectionStatusGenerators = new Brimeto.Brasatec.DriverProxy.Common.Bridge.ListenerBridgeContainer<Brimeto.Brasatec.Interfaces.Gnss.Rtk.NtripConnectionStatusChangedEventArgs, ConnectionStatusListener>(pro, this.NTRIPSettingsProxy.addConnectionStateListener, this.NTRIPSettingsProxy.removeConnectionStateListener);
            this.UpdateFromProxy();
        }

        public override event EventHandler<Brimeto.Brasatec.Interfaces.Gnss.Rtk.NtripConnectionStatusChangedEventArgs> ConnectionStatusChanged
        {
            add { this._ntripConnectionStatusGenerators.Add(value); }
            remove { this._ntripConnectionStatusGenerators.Remove(value); }
        }

        public override event EventHandler<Brimeto.Brasatec.Interfaces.Gnss.Rtk.MountPointRequestedEventArgs> MountPointRequested
        {
            add
            {
                this._mountPointRequestBridges.Add(value);
            }
            remove
            {
                this._mountPointRequestBridges.Remove(value);
            }
        }

        public override Brimeto.Brasatec.Interfaces.Gnss.Rtk.CorrectionDataFormat DataFormat
        {
            get
            {
                return base.DataFormat;
            }
            set
            {
                base.DataFormat = value;

                // The format is mapped with CorrectionDataFormatMap and written to the advanced
                // interface, matching where UpdateFromProxy reads it from.
                ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(this.ProxyObject).setDataFormat(CorrectionDataFormatMap.Map.MapKeyToValue(value));
            }
        }

        public override string MountPoint
        {
            get
            {
                return base.MountPoint;
            }
            set
            {
                base.MountPoint = value;

                // Null is sent to the proxy as string.Empty while the base keeps null; Password,
                // ServerAddress and User follow the same rule.
                this.NTRIPSettingsProxy.setMountPoint(value == null ? string.Empty : value);
            }
        }

        public override string Password
        {
            get
            {
                return base.Password;
            }
            set
            {
                base.Password = value;

                this.NTRIPSettingsProxy.setPassword(value == null ? string.Empty : value);
            }
        }

        public override string ServerAddress
        {
            get
            {
                return base.ServerAddress;
            }
            set
            {
                base.ServerAddress = value;

                this.NTRIPSettingsProxy.setServerAddress(value == null ? string.Empty : value);
            }
        }


        public override int ServerPort
        {
            get
            {
                return base.ServerPort;
            }
            set
            {
                base.ServerPort = value;

                // The port is an int, so it is forwarded unchanged with no null handling and no
                // range check here.
                this.NTRIPSettingsProxy.setServerPort(value);
            }
        }

        public override string User
        {
            get
            {
                return base.User;
            }
            set
            {
                base.User = value;

                this.NTRIPSettingsProxy.setUser(value == null ? string.Empty : value);
            }
        }

        /// <summary>
        /// Looked up from ProxyObject each time it is used, so it always reflects the current proxy
        /// object.
        /// </summary>
        private ICorrectionDataSourceNTRIPSettingsProxy NTRIPSettingsProxy
        {
            get
            {
                return ICorrectionDataSourceProxy.getCorrectionDataSourceNTRIPSettings(this.ProxyObject);
            }
        }

        public ICorrectionDataSourceProxy ProxyObject { get; private set; }

        /// <summary>
        /// Refreshes every cached base value from the proxy, bypassing the overridden setters so no
        /// values are sent back to the driver.
        /// </summary>
        public void UpdateFromProxy()
        {
            base.DataFormat = CorrectionDataFormatMap.Map.MapValueToKey(ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(this.ProxyObject).getDataFormat());
            base.MountPoint = this.NTRIPSettingsProxy.getMountPoint();
            base.Password = this.NTRIPSettingsProxy.getPassword();
            base.ServerAddress = this.NTRIPSettingsProxy.getServerAddress();
            base.ServerPort = this.NTRIPSettingsProxy.getServerPort();
            base.User = this.NTRIPSettingsProxy.getUser();
        }

        /// <summary>
        /// Sets the given listener as the proxy's one mount point request callback; the listener
        /// object itself is what the proxy calls back.
        /// </summary>
        private void RegisterMountPointRequestBridgeFromProxySide(MountPointRequestListener pro)
        {
            this.NTRIPSettingsProxy.setMountPointRequestCallback(pro);
        }

        /// <summary>
        /// Removes the proxy's callback without using the listener argument, since the proxy keeps
        /// only one mount point request callback.
        /// </summary>
        private void UnregisterMountPointRequestBridgeFromProxySide(MountPointRequestListener pro)
        {
            this.NTRIPSettingsProxy.removeMountPointRequestCallback();
        }
    }

    /// <summary>
    /// NTRIP settings with a VRS position, backed by the proxy's NTRIP-with-VRS interface; adds
    /// Coordinates to the NTRIP members and counts mount point request registrations.
    /// </summary>
    class NtripVrsCorrectionDataSource : CorrectionDataSourceNTRIPWithVRSPositionSettings, IProxyObjectHolder<ICorrectionDataSourceProxy>
    {
        private readonly Brimeto.Brasatec.DriverProxy.Common.Bridge.ListenerBridgeContainer<Brimeto.Brasatec.Interfaces.Gnss.Rtk.NtripConnectionStatusChangedEventArgs, ConnectionStatusListener> _ntripConnectionStatusGenerators;
        private readonly Brimeto.Brasatec.DriverProxy.Common.Bridge.ListenerBridgeContainer<Brimeto.Brasatec.Interfaces.Gnss.Rtk.MountPointRequestedEventArgs, MountPointRequestListener> _mountPointRequestBridges;
        /// <summary>
        /// Number of mount point request listeners registered on the proxy side; the callback is
        /// set when it leaves zero and removed when it returns to zero.
        /// </summary>
        private int _mountPointRequestBridgesCounter;
        private static ICorrectionDataSourceNTRIPWithVRSPositionSettingsProxy GetCorrectionDataSourceNTRIPWithVRSPositionSettings(ICorrectionDataSourceProxy cor)
        {
            return ICorrectionDataSourceProxy.getCorrectionDataSourceNTRIPWithVRSPositionSettings(cor);
        }

        /// <summary>
        /// The base is given null coordinates; the real position is read from the proxy by
        /// UpdateFromProxy at the end of the constructor.
        /// </summary>
        public NtripVrsCorrectionDataSource(ProxySensor pro, ICorrectionDataSourceProxy proxy) : base(CorrectionDataFormatMap.ListSupportedFormats(ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(proxy)), (Brimeto.Brasatec.Interfaces.Gnss.Coordinates)null)
        {
            this.ProxyObject = proxy;

            this._mountPointRequestBridges = new ListenerBridgeContainer<MountPointRequestedEventArgs, MountPointRequestListener>(pro, RegisterMountPointRequestBridgeFromProxySide, UnregisterMountPointRequestBridgeFromProxySide);
            this._ntripConnectionStatusGenerators = new ListenerBridgeContainer<NtripConnectionStatusChangedEventArgs, ConnectionStatusListener>(pro, this.NTRIPWithVRSSettingsProxy.addConnectionStateListener, this.NTRIPWithVRSSettingsProxy.removeConnectionStateListener);
            this.UpdateFromProxy();
        }

        public override event EventHandler<Brimeto.Brasatec.Interfaces.Gnss.Rtk.NtripConnectionStatusChangedEventArgs> ConnectionStatusChanged
        {
            add { this._ntripConnectionStatusGenerators.Add(value); }
            remove { this._ntripConnectionStatusGenerators.Remove(value); }
        }

        public override event EventHandler<Brimeto.Brasatec.Interfaces.Gnss.Rtk.MountPointRequestedEventArgs> MountPointRequested
        {
            add
            {
                this._mountPointRequestBridges.Add(value);
            }
            remove
            {
                this._mountPointRequestBridges.Remove(value);
            }
        }

        public override Brimeto.Brasatec.Interfaces.Gnss.Rtk.CorrectionDataFormat DataFormat
        {
            get
            {
                return base.DataFormat;
            }
            set
            {
                base.DataFormat = value;

                ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(this.ProxyObject).setDataFormat(CorrectionDataFormatMap.Map.MapKeyToValue(value));
            }
        }

        public override string MountPoint
        {
            get
            {
                return base.MountPoint;
            }
            set
            {
                base.MountPoint = value;

                this.NTRIPWithVRSSettingsProxy.setMountPoint(value == null ? string.Empty : value);
            }
        }

        public override string Password
        {
            get
            {
                return base.Password;
            }
            set
            {
                base.Password = value;

                this.NTRIPWithVRSSettingsProxy.setPassword(value == null ? string.Empty : value);
            }
        }

        public override string ServerAddress
        {
            get
            {
                return base.ServerAddress;
            }
            set
            {
                base.ServerAddress = value;

                this.NTRIPWithVRSSettingsProxy.setServerAddress(value == null ? string.Empty : value);
            }
        }


        public override int ServerPort
        {
            get
            {
                return base.ServerPort;
            }
            set
            {
                base.ServerPort = value;

                this.NTRIPWithVRSSettingsProxy.setServerPort(value);
            }
        }

        public override string User
        {
            get
            {
                return base.User;
            }
            set
            {
                base.User = value;

                this.NTRIPWithVRSSettingsProxy.setUser(value == null ? string.Empty : value);
            }
        }

        public override Brimeto.Brasatec.Interfaces.Gnss.Coordinates Coordinates
        {
            get
            {
                return base.Coordinates;
            }
            set
            {
                base.Coordinates = value;

                // The value's members are read directly to build a CoordinatesProxy in latitude,
                // longitude, height order, so a value is needed whenever this setter runs.
                this.NTRIPWithVRSSettingsProxy.setCoordinates(new CoordinatesProxy(value.Latitude, value.Longitude, value.Height));
            }
        }

        private ICorrectionDataSourceNTRIPWithVRSPositionSettingsProxy NTRIPWithVRSSettingsProxy
        {
            get
            {
                return ICorrectionDataSourceProxy.getCorrectionDataSourceNTRIPWithVRSPositionSettings(this.ProxyObject);
            }
        }

        public ICorrectionDataSourceProxy ProxyObject { get; private set; }

        /// <summary>
        /// Only the first registration sets the proxy callback; later ones only increment the
        /// counter. Example: two subscribers set the callback once and leave the counter at 2.
        /// </summary>
        private void RegisterMountPointRequestBridgeFromProxySide(MountPointRequestListener pro)
        {
            if (this._mountPointRequestBridgesCounter == 0)
            {
                this.NTRIPWithVRSSettingsProxy.setMountPointRequestCallback(pro);
            }
            this._mountPointRequestBridgesCounter++;
        }

        /// <summary>
        /// Decrements without going below zero and removes the proxy callback once the count is
        /// zero. Example: from 2, the first call leaves 1 and keeps the callback, the second
        /// reaches 0 and removes it; a call at 0 removes it again.
        /// </summary>
        private void UnregisterMountPointRequestBridgeFromProxySide(MountPointRequestListener pro)
        {
            if (this._mountPointRequestBridgesCounter > 0)
            {
                this._mountPointRequestBridgesCounter--;
            }
            if (this._mountPointRequestBridgesCounter == 0)
            {
                this.NTRIPWithVRSSettingsProxy.removeMountPointRequestCallback();
            }
        }

        /// <summary>
        /// Reads the proxy coordinates first and builds the base Coordinates from longitude,
        /// latitude and height in that order, then refreshes the format and NTRIP fields through
        /// the base members.
        /// </summary>
        public void UpdateFromProxy()
        {
            CoordinatesProxy proxyCoords = this.NTRIPWithVRSSettingsProxy.getCoordinates();

            base.Coordinates = new Brimeto.Brasatec.Interfaces.Gnss.Coordinates(proxyCoords.getLongitude(), proxyCoords.getLatitude(), proxyCoords.getHeight());
            base.DataFormat = CorrectionDataFormatMap.Map.MapValueToKey(ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(this.ProxyObject).getDataFormat());
            base.MountPoint = this.NTRIPWithVRSSettingsProxy.getMountPoint();
            base.Password = this.NTRIPWithVRSSettingsProxy.getPassword();
            base.ServerAddress = this.NTRIPWithVRSSettingsProxy.getServerAddress();
            base.ServerPort = this.NTRIPWithVRSSettingsProxy.getServerPort();
            base.User = this.NTRIPWithVRSSettingsProxy.getUser();
        }
    }
}
