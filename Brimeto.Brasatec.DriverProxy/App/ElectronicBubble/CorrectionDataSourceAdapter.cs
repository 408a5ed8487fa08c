/*
 * Exposes the hub-settings part of a driver correction data source proxy as a
 * CorrectionDataSourceBrimetoHubSettings. Each property reads from and writes to the settings
 * proxy, with enum values translated by CorrectionDataFormatMap and the nested
 * CorrectionUserTypeMap. The three Use flags also store their value in the base class when set.
 * Connection status subscriptions are passed to a ListenerBridgeContainer built from the settings
 * proxy's add and remove listener methods.
 */
using System;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.DriverCommon;

namespace App.ElectronicBubble
{
    internal class CorrectionDataSourceAdapter : CorrectionDataSourceBrimetoHubSettings, IProxyObjectHolder<ICorrectionDataSourceProxy>
    {
        private readonly ListenerBridgeContainer<NtripConnectionStatusChangedEventArgs, ConnectionStatusListener> _NSIConnectionStateListenerContainer;

                private ICorrectionDataSourceProxy _proxyObject;

        public CorrectionDataSourceAdapter(ProxySensor proxySensor, ICorrectionDataSourceProxy proxyObject)
        {
            // Must be assigned before the listener container is built, because creating the
            // method-group delegates below evaluates Proxy, which reads this field; those
            // delegates stay bound to the settings proxy obtained at that moment.
            _proxyObject = proxyObject;


            //ConnectionStateChanged listener
            _NSIConnectionStateListenerContainer = new ListenerBridgeContainer<NtripConnectionStatusChangedEventArgs, ConnectionStatusListener>(proxySensor,
                    Proxy.addConnectionStateListener, Proxy.removeConnectionStateListener);

            UpdateFromProxy();
        }

        

                /// <summary>
                /// There is no backing delegate field: handlers are handed to the container, which
                /// was given the proxy's add and remove listener delegates in the constructor.
                /// </summary>
                public override event EventHandler<NtripConnectionStatusChangedEventArgs> ConnectionStatusChanged
        {
            add {  _NSIConnectionStateListenerContainer.Add(value); }
			remove {  _NSIConnectionStateListenerContainer.Remove(value); }
        }
	    
	    public CorrectionUserType LocalCorrectionType
        {
            get
            {
                return CorrectionUserTypeMap.Map.MapValueToKey(Proxy.getLocalCorrectionType());
            }

            set
            {
                Proxy.setLocalCorrectionType(CorrectionUserTypeMap.Map.MapKeyToValue(value));
            }
        }



        /// <summary>
        /// The setter updates the base copy first and then the proxy, but the getter reads only the
        /// proxy, so callers always see the driver's value; UseRTXFallBack and UseSurveyMonitor
        /// follow the same pattern.
        /// </summary>
        public override bool UseLocalSettings
        {
            get { return Proxy.getUseLocalSettings(); }
            set
            {
                base.UseLocalSettings = value;
                Proxy.setUseLocalSettings(value);
            }
        }

        public override bool UseRTXFallBack
        {
            get { return Proxy.getUseRTXFallBack(); }
            set
            {
                base.UseRTXFallBack = value;
                Proxy.setUseRTXFallBack(value);
            }
        }

        public override bool UseSurveyMonitor
        {
            get { return Proxy.getUseSurveyMonitor(); }
            set
            {
                base.UseSurveyMonitor = value;
                Proxy.setUseSurveyMonitor(value);
            }
        }
	    
	    public CorrectionDataFormat LocalCorrectionDataFormat
        {
            get
            {
                return CorrectionDataFormatMap.Map.MapValueToKey(Proxy.getLocalCorrectionDataFormat());
            }
            set
            {
                Proxy.setLocalCorrectionDataFormat(CorrectionDataFormatMap.Map.MapKeyToValue(value));
            }
        }

        /// <summary>
        /// The connection fields pass straight through with no validation or caching on this side;
        /// LocalServerPort, for example, reaches the proxy as any int.
        /// </summary>
        public string LocalMountPoint
        {
            get { return Proxy.getLocalMountPoint(); }
            set { Proxy.setLocalMountPoint(value); }
        }

        public string LocalServerAddress
        {
            get { return Proxy.getLocalServerAddress(); }
            set { Proxy.setLocalServerAddress(value); }
        }

        public int LocalServerPort
        {
            get { return Proxy.getLocalServerPort(); }
            set { Proxy.setLocalServerPort(value); }
        }

        public string LocalUser
        {
            get { return Proxy.getLocalUser(); }
            set { Proxy.setLocalUser(value); }
        }

        public string LocalPassword
        {
            get { return Proxy.getLocalPassword(); }
            set { Proxy.setLocalPassword(value); }
        }

        /// <summary>
        /// Looked up again on every access from ProxyObject through the static
        /// getCorrectionDataSourceBrimetoHubSettings call; nothing is cached in this adapter.
        /// </summary>
        private ICorrectionDataSourceBrimetoHubSettingsProxy Proxy { get { return ICorrectionDataSourceProxy.getCorrectionDataSourceBrimetoHubSettings(ProxyObject); } }

        public ICorrectionDataSourceProxy ProxyObject
        {
            get { return _proxyObject; }
        }


        public void UpdateFromProxy()
	    {
	    }

        /// <summary>
        /// Maps CorrectionUserType.InActive onto the driver's LocalCorrectionType_Unknown, so an
        /// unknown local type read from the proxy surfaces as InActive.
        /// </summary>
        public class CorrectionUserTypeMap : MappingTable<CorrectionUserTypeMap, CorrectionUserType, ICorrectionDataSourceBrimetoHubSettingsProxy.LocalCorrectionTypeProxy>
        {
            protected override void Fill()
            {
                Add(CorrectionUserType.InActive, ICorrectionDataSourceBrimetoHubSettingsProxy.LocalCorrectionTypeProxy.LocalCorrectionType_Unknown);
                Add(CorrectionUserType.NTRIP, ICorrectionDataSourceBrimetoHubSettingsProxy.LocalCorrectionTypeProxy.LocalCorrectionType_NTRIP);
                Add(CorrectionUserType.DirectIP, ICorrectionDataSourceBrimetoHubSettingsProxy.LocalCorrectionTypeProxy.LocalCorrectionType_DirectIP);
            }
        }
    }
}
