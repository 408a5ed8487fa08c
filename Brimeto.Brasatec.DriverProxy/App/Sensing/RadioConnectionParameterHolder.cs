/*
 * Binds the common radio settings, channel and network id, to a proxy's radio settings. A write to
 * Channel or NetworkId updates the base class first and is then forwarded when a proxy is present.
 * The constructor assigns the proxy and then calls UpdateFromProxy to load the initial values.
 */
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace App.Sensing
{
    partial class RadioConnectionParameterHolder : Brimeto.Brasatec.DriverCommon.Connection.ConnectionParameterRadioCommonSettings,
        IProxyObjectHolder<IConnectionParameterProxy>
    {
        private IConnectionParameterProxy proxyObject;

        public RadioConnectionParameterHolder(IConnectionParameterProxy proxy)
        {
            // Assigned before UpdateFromProxy so that the initial load reads from this proxy.
            this.ProxyObject = proxy;

            UpdateFromProxy();
        }

        public IConnectionParameterProxy ProxyObject
        {
            get { return proxyObject; }
            private set { proxyObject = value; }
        }

        #region Overrides of ConnectionParameterRadioCommonSettings
        
        public override int Channel
        {
            set
            {
                base.Channel = value;
                // With a null proxy the channel is kept only in the base class.
                if (ProxyObject != null)
                {
                    ProxyObject.getRadioSettings().setChannel(value);
                }
            }
            get { return base.Channel; }
        }

        public override int NetworkId
        {
            set
            {
                // Same order as Channel: the local value is stored first, then forwarded only if a
                // proxy exists.
                base.NetworkId = value;
                if (ProxyObject != null)
                {
                    ProxyObject.getRadioSettings().setNetworkId(value);
                }
            }
            get { return base.NetworkId; }
        }

        #endregion

        /// <summary>
        /// Shorthand for the proxy's radio settings; it throws if the proxy passed in is null.
        /// </summary>
        private static IConnectionParameterRadioSettingsProxy GetRadioSettings(IConnectionParameterProxy proxy)
        {
            return proxy.getRadioSettings();
        }
    }
}
