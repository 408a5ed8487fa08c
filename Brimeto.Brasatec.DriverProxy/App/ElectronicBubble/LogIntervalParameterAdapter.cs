/*
 * Mirrors the log epoch interval of a wrapped ILogParameterProxy as a LogIntervalParameter. The
 * constructor seeds the local value from the proxy, and each assignment updates the base value and
 * then the proxy.
 */
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;

namespace App.ElectronicBubble
{
    internal sealed class LogIntervalParameterAdapter : Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog.LogIntervalParameter, IProxyObjectHolder<ILogParameterProxy>
    {
        public LogIntervalParameterAdapter(ILogParameterProxy logParameterProxy)
        {
            ProxyObject = logParameterProxy;
            UpdateFromProxy();
        }

        public override double Interval
        {
            get { return base.Interval; }
            set
            {
                base.Interval = value;
                LogIntervalParameter.setInterval(value);
            }
        }

        /// <summary>
        /// Looked up from ProxyObject on every access rather than cached.
        /// </summary>
        private ILogIntervalParameterProxy LogIntervalParameter
        {
            get { return ILogParameterProxy.getLogIntervalParameter(ProxyObject); }
        }

        public ILogParameterProxy ProxyObject { get; private set; }

        public void UpdateFromProxy()
        {
            // Assigns base.Interval directly, so the overridden setter is bypassed and the value
            // just read is not written back to the proxy.
            base.Interval = LogIntervalParameter.getInterval();
        }
    }
}
