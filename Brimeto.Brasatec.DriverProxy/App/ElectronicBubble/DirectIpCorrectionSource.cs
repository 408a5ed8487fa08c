/*
 * Wraps a native direct-IP correction-source proxy as a managed settings object. The constructor
 * passes the formats the proxy supports to the base class, then UpdateFromProxy copies the data
 * format, server address and port into the base fields. Each overridden setter stores the value in
 * the base first and then pushes it to the proxy. Getters read only the base copy, so changes made
 * on the proxy elsewhere appear only after another UpdateFromProxy. Connection-status
 * subscriptions are forwarded through a listener container bound to the proxy's add and remove
 * connection-state listener methods.
 */
using System;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace App.ElectronicBubble
{
    internal class DirectIpCorrectionSource : CorrectionDataSourceDirectIPSettings, IProxyObjectHolder<ICorrectionDataSourceProxy>
    {
        /// <summary>
        /// Stores the NTRIP connection status changed event listener container
        /// </summary>
        private readonly ListenerBridgeContainer<NtripConnectionStatusChangedEventArgs, ConnectionStatusListener> m_NtripConnectionStatusChangedEventListeners;

        public DirectIpCorrectionSource(ProxySensor sensor, ICorrectionDataSourceProxy proxyObject)
            : base(CorrectionDataFormatMap.ListSupportedFormats(ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(proxyObject)))
        {
            // ProxyObject must be assigned first, because the settings-proxy property used for the
            // listener method groups and by UpdateFromProxy reads it.
            ProxyObject = proxyObject;
            m_NtripConnectionStatusChangedEventListeners = new ListenerBridgeContainer<NtripConnectionStatusChangedEventArgs, ConnectionStatusListener>(
                sensor,
                CorrectionDataSourceDirectIPSettingsProxy.addConnectionStateListener,
                CorrectionDataSourceDirectIPSettingsProxy.removeConnectionStateListener);
            // Seeds the local copies from the proxy so the getters return proxy values right after
            // construction.
            UpdateFromProxy();
        }

        public override event EventHandler<NtripConnectionStatusChangedEventArgs> ConnectionStatusChanged
        {
            // Registration with the native side is left to the listener container, which was given
            // the sensor and the proxy's add and remove methods.
            add { m_NtripConnectionStatusChangedEventListeners.Add(value); }
            remove { m_NtripConnectionStatusChangedEventListeners.Remove(value); }
        }

        public override CorrectionDataFormat DataFormat
        {
            get
            {
                return base.DataFormat;
            }
            set
            {
                base.DataFormat = value;
                // The managed format is converted to the proxy's value through the same map that
                // UpdateFromProxy uses in the opposite direction.
                ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(ProxyObject).setDataFormat(CorrectionDataFormatMap.Map.MapKeyToValue(value));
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
                // A null address is kept as null locally but sent to the proxy as an empty string.
                CorrectionDataSourceDirectIPSettingsProxy.setServerAddress(value ?? String.Empty);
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
                CorrectionDataSourceDirectIPSettingsProxy.setServerPort(value);
            }
        }

        private ICorrectionDataSourceDirectIPSettingsProxy CorrectionDataSourceDirectIPSettingsProxy
        {
            // The settings proxy is fetched from ProxyObject on every access rather than cached.
            get { return GetCorrectionDataSourceDirectIPSettings(ProxyObject); }
        }

        private static ICorrectionDataSourceDirectIPSettingsProxy GetCorrectionDataSourceDirectIPSettings(ICorrectionDataSourceProxy proxy)
        {
            return ICorrectionDataSourceProxy.getCorrectionDataSourceDirectIPSettings(proxy);
        }

        /// <summary>
        /// Gets or sets the proxy object.
        /// </summary>
        public ICorrectionDataSourceProxy ProxyObject { get; private set; }

        /// <summary>
        /// Updates the object based on the proxy members and members specified to be additionally part of the update.
        /// </summary>
        public void UpdateFromProxy()
        {
            // Assigns through base members so the overridden setters do not write the values just
            // read back to the proxy.
            base.DataFormat = CorrectionDataFormatMap.Map.MapValueToKey(ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(ProxyObject).getDataFormat());
            base.ServerAddress = CorrectionDataSourceDirectIPSettingsProxy.getServerAddress();
            base.ServerPort = CorrectionDataSourceDirectIPSettingsProxy.getServerPort();
        }
    }
}
