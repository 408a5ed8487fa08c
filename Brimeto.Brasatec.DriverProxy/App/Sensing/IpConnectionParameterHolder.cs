/*
 * Mirrors IP connection settings into a proxy: each host, port or communicator written here is
 * also set on the proxy's TCP/IP settings. UpdateFromProxy copies the host and port back into the
 * base class. The constructor assigns the proxy before calling UpdateFromProxy, because loading
 * reads from it.
 */
using System;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace App.Sensing
{
    class IpConnectionParameterHolder : Brimeto.Brasatec.DriverCommon.Connection.ConnectionParameterIPSettings, IProxyObjectHolder<IConnectionParameterProxy>
    {
        private ICommunicator communicator;
        private CommunicatorProxy communicatorProxy;
        private IConnectionParameterProxy proxyObject;

        public IConnectionParameterProxy ProxyObject
        {
            get { return this.proxyObject; }
            private set { this.proxyObject = value; }
        }

        #region Overrides of ConnectionParameterIPSettings

        public override ICommunicator Communicator
        {
            set
            {
                communicator = value;
                communicatorProxy = new CommunicatorProxy(communicator);
                // The proxy receives the wrapper, not the raw communicator, and each set replaces
                // any earlier wrapper with a fresh one.
                ProxyObject.getTCPIPSettings().setCommunicator(communicatorProxy);
            }
            get
            {
                return this.communicator;
            }
        }

        public override int Port
        {
            set
            {
                base.Port = value;
                // The base value is set first, so a holder without a proxy still keeps the port
                // locally.
                if (ProxyObject != null)
                {
                    ProxyObject.getTCPIPSettings().setTCPIPPort(value);
                }
            }
            get { return base.Port; }
        }

        public override string Host
        {
            set
            {
                base.Host = value;
                if (ProxyObject != null)
                    ProxyObject.getTCPIPSettings().setIPV4Address(value ?? String.Empty);
            }
            get { return base.Host; }
        }

        #endregion

        public void UpdateFromProxy()
        {
            // Update port and address from the proxy.
            base.Port = ProxyObject.getTCPIPSettings().getTCPIPPort();
            // Assigning the base members rather than the overridden properties keeps the loaded
            // values from being written straight back to the proxy.
            base.Host = ProxyObject.getTCPIPSettings().getIPV4Address();
        }

        public IpConnectionParameterHolder(IConnectionParameterProxy proxy)
        {
            this.ProxyObject = proxy;
            UpdateFromProxy();
        }
      
    }
}
