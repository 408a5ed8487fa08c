using System;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace App.Sensing
{
    /// <summary>
    /// Mirrors Wi-Fi host and port between the managed parameter and the native proxy's Wi-Fi
    /// settings, as IpConnectionParameterHolder does for TCP/IP.
    /// </summary>
    internal class WifiParameter : Brimeto.Brasatec.DriverCommon.Connection.ConnectionParameterWifiSettings, IProxyObjectHolder<IConnectionParameterProxy>
    {
        private ICommunicator communicator;
        private CommunicatorProxy communicatorProxy;
        private readonly IConnectionParameterProxy proxyObject;

        public WifiParameter(IConnectionParameterProxy proxy)
        {
            this.proxyObject = proxy;
            // Fills the base members from the proxy without going through the overridden setters,
            // so nothing is written back during construction.
            UpdateFromProxy();
        }

        #region Overrides of ConnectionParameterIPSettings

        public override ICommunicator Communicator
        {
            set
            {
                communicator = value;
                // The wrapper is kept in a field, so the object handed to the native settings
                // stays referenced by this parameter.
                communicatorProxy = new CommunicatorProxy(communicator);
                ProxyObject.getWifiSettings().setCommunicator(communicatorProxy);
            }
            get { return this.communicator; }
        }

        public override int Port
        {
            set
            {
                base.Port = value;
                ProxyObject.getWifiSettings().setTCPIPPort(value);
            }
            get { return base.Port; }
        }

        public override string Host
        {
            set
            {
                base.Host = value;
                // A null host is sent to the driver as an empty string, while the base member
                // keeps null.
                ProxyObject.getWifiSettings().setIPV4Address(value ?? String.Empty);
            }
            get { return base.Host; }
        }

        #endregion

        public void UpdateFromProxy()
        {
            // Writes the base members directly. Using the overridden setters would push the same
            // values straight back to the proxy.
            base.Port = ProxyObject.getWifiSettings().getTCPIPPort();
            base.Host = ProxyObject.getWifiSettings().getIPV4Address();
        }

        public IConnectionParameterProxy ProxyObject
        {
            get { return this.proxyObject; }
        }
    }
}
