using System;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace App.ElectronicBubble
{
    /// <summary>
    /// Managed view of an RTX over internet source; connection events come from the TCP settings
    /// while the stream comes from the RTX via IP settings.
    /// </summary>
    internal class RtxViaIpCorrectionSource : ICorrectionDataSourceRtxViaIpSettings, IProxyObjectHolder<ICorrectionDataSourceProxy>
    {
        /// <summary>
        /// Stores the local copy of the server address
        /// </summary>
        private string serverAdress;

        /// <summary>
        /// Stores the entry for the server port
        /// </summary>
        private int serverPort;

        /// <summary>
        /// Stores the NTRIP connection status changed event listener container
        /// </summary>
        private readonly ListenerBridgeContainer<NtripConnectionStatusChangedEventArgs, ConnectionStatusListener> m_NtripConnectionStatusChangedEventListeners;

        /// <summary>
        /// Stores the map to convert RTXDataStreamProxy to RTXDataStream
        /// </summary>
        private class RtxDataStreamMap : MappingTable<RtxDataStreamMap, RTXDataStream, RTXDataStreamProxy>
        {
            /// <summary>
            /// Mapping between managed and native data streams; RTXNA on the native side shows up
            /// as ManualRegional here.
            /// </summary>
            protected override void Fill()
            {
                Add(RTXDataStream.AutoRegional, RTXDataStreamProxy.RTXDataStream_RTXAUTO);
                Add(RTXDataStream.Global, RTXDataStreamProxy.RTXDataStream_RTXIP);
                Add(RTXDataStream.ManualRegional, RTXDataStreamProxy.RTXDataStream_RTXNA);
            }
        }

        public RtxViaIpCorrectionSource(ProxySensor sensor, ICorrectionDataSourceProxy proxyObject)
        {
            ProxyObject = proxyObject;
            // The connection state listener is attached to the TCP settings of the source, not to
            // the RTX via IP settings.
            var tcpProxy = ICorrectionDataSourceProxy.getCorrectionDataSourceTCPSettings(proxyObject);
            m_NtripConnectionStatusChangedEventListeners = new ListenerBridgeContainer<NtripConnectionStatusChangedEventArgs, ConnectionStatusListener>(
                sensor,
                tcpProxy.addConnectionStateListener,
                tcpProxy.removeConnectionStateListener);
            // Its body is empty, so the server address and port start at null and zero and are not
            // read from the receiver.
            UpdateFromProxy();
        }

        /// <summary>
        /// Gets OR sets the server address
        /// </summary>
        public string ServerAddress
        {
            // Address and port are held locally only; setting them never reaches the native proxy.
            get { return serverAdress; }
            set { serverAdress = value; }
        }

        /// <summary>
        /// Gets OR sets the server port
        /// </summary>
        public int ServerPort
        {
            get { return serverPort; }
            set { serverPort = value; }
        }

        /// <summary>
        /// Connection status changed event
        /// </summary>
        public event EventHandler<NtripConnectionStatusChangedEventArgs> ConnectionStatusChanged
        {
            add { m_NtripConnectionStatusChangedEventListeners.Add(value); }
            remove { m_NtripConnectionStatusChangedEventListeners.Remove(value); }
        }

        /// <summary>
        /// Lazy iterator: the native list is fetched only when enumeration starts, and each item is
        /// mapped as it is yielded.
        /// </summary>
        public IEnumerable<RTXDataStream> ListSupportedRTXDataStreams()
        {
            var proxyList = ICorrectionDataSourceProxy.getCorrectionDataSourceRTXViaIpSettings(ProxyObject).listSupportedRTXDataStreams();
            using (var include = proxyList.GetEnumerator())
                while (include.MoveNext())
                    yield return RtxDataStreamMap.Map.MapValueToKey(include.Current);
        }

        public RTXDataStream Stream
        {
            get
            {
                RTXDataStream local;
                // Read from the receiver on every get, with no local cache.
                local = RtxDataStreamMap.Map.MapValueToKey(ICorrectionDataSourceProxy.getCorrectionDataSourceRTXViaIpSettings(ProxyObject).getStream());
                return local;
            }
            set
            {
                // Written straight to the receiver; the value must be one of the keys in
                // RtxDataStreamMap.
                ICorrectionDataSourceProxy.getCorrectionDataSourceRTXViaIpSettings(ProxyObject).setStream(RtxDataStreamMap.Map.MapKeyToValue(value));
            }
        }

        /// <summary>
        /// Gets the correction data source type
        /// </summary>
        public CorrectionDataSourceType Type
        {
            // Fixed type, used to tell this source apart from the other correction sources.
            get { return CorrectionDataSourceType.RtxViaIp; }
        }

        /// <summary>
        /// Gets or sets the proxy object.
        /// </summary>
        public ICorrectionDataSourceProxy ProxyObject { get; private set; }

        /// <summary>
        /// Updates the object based on the proxy members and members
        /// specified to be additionally part of the update.
        /// </summary>
        public virtual void UpdateFromProxy()
        {
        }
    }
}
