/*
 * Exposes the point code of a wrapped ILogParameterProxy as a LogPointCodeParameter. The
 * constructor seeds Code from the proxy, and each assignment updates the local copy and then the
 * proxy.
 */
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;

namespace App.ElectronicBubble
{
    internal sealed class LogPointCodeParameterAdapter : Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog.LogPointCodeParameter, IProxyObjectHolder<ILogParameterProxy>
    {
        public LogPointCodeParameterAdapter(ILogParameterProxy logParameterProxy)
        {
            ProxyObject = logParameterProxy;
            UpdateFromProxy();
        }

        public override string Code
        {
            get { return base.Code; }
            set {
                base.Code = value;
                // A null code is sent to the proxy as an empty string. The local copy keeps null
                // until UpdateFromProxy reads the value back.
                LogPointCodeParameter.setCode(value ?? string.Empty);
            }
        }

        private ILogPointCodeParameterProxy LogPointCodeParameter
        {
            get { return ILogParameterProxy.getLogPointCodeParameter(ProxyObject); }
        }

        public ILogParameterProxy ProxyObject { get; private set; }

        public void UpdateFromProxy()
        {
            // Writes base.Code so that refreshing from the proxy does not send the same value
            // back.
            base.Code = LogPointCodeParameter.getCode();
        }
    }
}
