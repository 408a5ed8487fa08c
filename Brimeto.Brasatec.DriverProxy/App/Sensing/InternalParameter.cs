using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace App.Sensing
{
    /// <summary>
    /// Connection parameter that selects the sensor built into the device; it carries no values of
    /// its own besides the native parameter.
    /// </summary>
    internal class InternalParameter : IConnectionParameter, IProxyObjectHolder<IConnectionParameterProxy>
    {
        private readonly IConnectionParameterProxy proxyObject;

        public InternalParameter(IConnectionParameterProxy proxy)
        {
            this.proxyObject = proxy;
        }

        public ConnectionParameterType Type
        {
            get { return ConnectionParameterType.CPT_InternalSettings; }
        }

        public void UpdateFromProxy()
        {
        }

        #region Implementation of IProxyObjectHolder<IConnectionParameterProxy>

        public IConnectionParameterProxy ProxyObject
        {
            get { return this.proxyObject; }
        }

        #endregion
    }
}
