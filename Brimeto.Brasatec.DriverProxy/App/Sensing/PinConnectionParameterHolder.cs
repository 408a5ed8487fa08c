/*
 * Keeps a PIN in step with a proxy's PIN settings: setting Pin stores the value in the base class
 * and forwards it to the proxy, and UpdateFromProxy copies the proxy's PIN back.
 */
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace App.Sensing
{
    internal class PinConnectionParameterHolder : Brimeto.Brasatec.DriverCommon.Connection.ConnectionParameterPin, IProxyObjectHolder<IConnectionParameterProxy>
    {
        private readonly IConnectionParameterProxy proxyObject;

        public PinConnectionParameterHolder(IConnectionParameterProxy proxy)
        {
            // The constructor only stores the proxy; the base Pin keeps its default until
            // UpdateFromProxy is called.
            this.proxyObject = proxy;
        }

        #region Overrides of ConnectionParameterPin

        public override string Pin
        {
            get { return base.Pin; }
            set
            {
                base.Pin = value;
                // The proxy is read on every set with no null check, so it has to have been
                // supplied at construction.
                ProxyObject.getPinSettings().setPin(value);
            }
        }

        #endregion

        public void UpdateFromProxy()
        {
            // Writes the base property so the value is not pushed back to the proxy.
            base.Pin = ProxyObject.getPinSettings().getPin();
        }

        #region Implementation of IProxyObjectHolder<IConnectionParameterProxy>

        public  IConnectionParameterProxy ProxyObject
        {
            get { return this.proxyObject; }
        }

        #endregion
    }

  
}
