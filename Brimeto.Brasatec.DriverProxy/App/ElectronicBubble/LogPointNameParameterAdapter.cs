/*
 * Exposes the point name of a wrapped ILogParameterProxy as a LogPointNameParameter. The
 * constructor seeds Name from the proxy, and each assignment updates the local copy and then the
 * proxy.
 */
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;

namespace App.ElectronicBubble
{
    internal sealed class LogPointNameParameterAdapter : Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog.LogPointNameParameter, IProxyObjectHolder<ILogParameterProxy>
    {
        public LogPointNameParameterAdapter(ILogParameterProxy logParameterProxy)
        {
            ProxyObject = logParameterProxy;
            UpdateFromProxy();
        }

        public override string Name
        {
            get { return base.Name; }
            set {
                base.Name = value;
                // The proxy receives an empty string in place of null, while base.Name keeps the
                // null until the next UpdateFromProxy.
                LogPointNameParameter.setName(value ?? string.Empty);
            }
        }

        public ILogParameterProxy ProxyObject { get; private set; }

        private ILogPointNameParameterProxy LogPointNameParameter
        {
            get { return ILogParameterProxy.getLogPointNameParameter(ProxyObject); }
        }

        public void UpdateFromProxy()
        {
            // Going through base.Name skips the overriding setter, so a refresh is not echoed back
            // to the proxy.
            base.Name = LogPointNameParameter.getName();
        }
    }
}
