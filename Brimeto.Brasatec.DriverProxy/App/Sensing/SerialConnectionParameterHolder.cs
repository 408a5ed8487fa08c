/*
 * Ties serial connection settings to a proxy's serial settings. The port and the communicator
 * written here are forwarded through GetSerialSettings, and the communicator is wrapped in a
 * CommunicatorProxy first. UpdateFromProxy pulls the port back into the base class. The
 * constructor sets the proxy before loading, since loading reads from it.
 */
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace App.Sensing
{
    internal class SerialConnectionParameterHolder : Brimeto.Brasatec.DriverCommon.Connection.ConnectionParameterSerialSettings, IProxyObjectHolder<IConnectionParameterProxy>
    {
        private ICommunicator communicator;
        private CommunicatorProxy communicatorProxy;
        private IConnectionParameterProxy proxyObject;

        public IConnectionParameterProxy ProxyObject
        {
            get { return this.proxyObject; }
            private set { this.proxyObject = value; }
        }

        #region Overrides of ConnectionParameterSerialSettings

        public override ICommunicator Communicator
        {
            set
            {
                communicator = value;
                // The proxy is given a wrapper around the communicator, and each set replaces it
                // with a new one.
                communicatorProxy = new CommunicatorProxy(communicator);
                GetSerialSettings(ProxyObject).setCommunicator(communicatorProxy);
            }
            get
            {
                return communicator;
            }
        }

        public override int Port
        {
            set
            {
                base.Port = value;
                // Port changes made while no proxy is set stay local to the base class.
                if (ProxyObject != null)
                {
                    GetSerialSettings(ProxyObject).setPort(value);
                }
            }
            get { return base.Port; }
        }

        #endregion

        public SerialConnectionParameterHolder(IConnectionParameterProxy proxy)
        {
            ProxyObject = proxy;
            UpdateFromProxy();
        }

        /// <summary>
        /// Every serial access goes through this helper, which reads the settings object from the
        /// proxy on each call.
        /// </summary>
        private static IConnectionParameterSerialSettingsProxy GetSerialSettings(IConnectionParameterProxy proxy)
        {
            return proxy.getSerialSettings();
        }
        /// <summary>
        /// Assigns base.Port directly so the loaded port is not sent back to the proxy.
        /// </summary>
        public void UpdateFromProxy()
        {
            // Update port from the proxy.
            base.Port = GetSerialSettings(ProxyObject).getPort();
        }
    }
}
