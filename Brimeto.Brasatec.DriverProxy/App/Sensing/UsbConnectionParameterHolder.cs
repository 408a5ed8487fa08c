/*
 * Connects USB settings (vendor id, product id and communicator) to a proxy's USB settings.
 * Setters store the value in the base class and forward it to the proxy, and the communicator is
 * wrapped in a CommunicatorProxy before it is handed over. UpdateFromProxy copies the vendor and
 * product ids from the proxy, but only once a communicator has been set.
 */
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace App.Sensing
{
    class UsbConnectionParameterHolder : Brimeto.Brasatec.DriverCommon.Connection.ConnectionParameterUSBSettings, IProxyObjectHolder<IConnectionParameterProxy>
    {
        private ICommunicator communicator;
        private CommunicatorProxy communicatorProxy;
        private IConnectionParameterProxy proxyObject;

        public UsbConnectionParameterHolder(IConnectionParameterProxy proxy)
        {
            // The proxy is stored first because UpdateFromProxy reads from it; no communicator is
            // set at this point, so the ids keep their base defaults.
            ProxyObject = proxy;
            UpdateFromProxy();
        }

        #region Overrides of ConnectionParameterUSBSettings

        public override ICommunicator Communicator
        {
            set
            {
                communicator = value;
                communicatorProxy = new CommunicatorProxy(communicator);

                // The proxy receives the wrapper, so calls from the proxy side reach the
                // communicator through CommunicatorProxy.
                ProxyObject.getUSBSettings().setCommunicator(communicatorProxy);
            }
            get { return this.communicator; }
        }
     
        public override int ProductId
        {
            set
            {
                base.ProductId = value;
                // Without a proxy, the product id lives only in the base class.
                if (ProxyObject != null)
                {
                    ProxyObject.getUSBSettings().setProductId(value);
                }
            }
            get { return base.ProductId; }
        }

        public override int VendorId
        {
            set
            {
                base.VendorId = value;
                // Like ProductId, the local value is stored first and forwarded only when a proxy
                // exists.
                if (ProxyObject != null)
                {
                    ProxyObject.getUSBSettings().setVendorId(value);
                }
            }
            get { return base.VendorId; }
        }

        #endregion

        #region Implementation of IProxyObjectHolder<IConnectionParameterProxy>

        public  IConnectionParameterProxy ProxyObject
        {
            get { return this.proxyObject; }
            private set { this.proxyObject = value; }
        }

        #endregion

        public void UpdateFromProxy()
        {
            // Ids are read from the proxy only after a communicator has been assigned; otherwise
            // the base values are left as they are.
            if (this.communicator != null)
            {
                // Base properties are assigned directly so the loaded ids are not written back to
                // the proxy.
                base.ProductId = ProxyObject.getUSBSettings().getProductId();
                base.VendorId = ProxyObject.getUSBSettings().getVendorId();
            }
        }
    }
}
