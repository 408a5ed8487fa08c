/*
 * Keeps a PUK in step with a proxy's PUK settings. The constructor loads the proxy's current PUK
 * into the base class, and each later write to Puk is stored locally and forwarded to the proxy.
 */
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace App.Sensing
{
    class PukConnectionParameterHolder : Brimeto.Brasatec.DriverCommon.Connection.ConnectionParameterPuk, IProxyObjectHolder<IConnectionParameterProxy>
    {
        /// <summary>
        /// Readonly, so the proxy is fixed for the holder's lifetime; the constructor sets it
        /// before calling UpdateFromProxy, which reads from it.
        /// </summary>
        private readonly IConnectionParameterProxy proxyObject;

        #region Overrides of ConnectionParameterPuk

        public override string Puk
        {
            get { return base.Puk; }
            set
            {
                base.Puk = value;
                ProxyObject.getPukSettings().setPuk(value);
            }
        }

        #endregion

        #region Implementation of IProxyObjectHolder<IConnectionParameterProxy>

        public  IConnectionParameterProxy ProxyObject
        {
            get { return this.proxyObject; }
        }

        #endregion

        public PukConnectionParameterHolder(IConnectionParameterProxy proxy)
        {
            proxyObject = proxy;
            UpdateFromProxy();
        }

        public void UpdateFromProxy()
        {
           // Assigns the base property directly so that loading does not write the same value back
           // to the proxy.
           base.Puk = ProxyObject.getPukSettings().getPuk();
        }
    }
}
