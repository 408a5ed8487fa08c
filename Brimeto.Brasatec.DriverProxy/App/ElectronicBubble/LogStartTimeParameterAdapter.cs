/*
 * Converts a log start time between DateTime and the proxy's whole seconds counted from
 * 1970-01-01. Setting StartTime stores the value locally and sends the seconds to the wrapped
 * proxy, and UpdateFromProxy does the reverse.
 */
using System;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;


namespace App.ElectronicBubble
{
    internal sealed class LogStartTimeParameterAdapter : Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog.LogStartTimeParameter, IProxyObjectHolder<ILogParameterProxy>
    {
        public LogStartTimeParameterAdapter(ILogParameterProxy logParameterProxy)
        {
            // Only the proxy is stored here. StartTime keeps the base class value until
            // UpdateFromProxy is called.
            ProxyObject = logParameterProxy;
        }

        public override DateTime StartTime
        {
            get { return base.StartTime; }
            set
            {
                base.StartTime = value;
                // The span from 1970-01-01 is cast to uint, which drops fractional seconds. For
                // example, 1970-01-01 00:01:30.7 is sent as 90.
                var timeSpan = (value - new DateTime(1970, 1, 1));
                LogStartTimeParameter.setStartTime((uint)timeSpan.TotalSeconds);
            }
        }

        private ILogStartTimeParameterProxy LogStartTimeParameter
        {
            get { return ILogParameterProxy.getLogStartTimeParameter(ProxyObject); }
        }

        public ILogParameterProxy ProxyObject { get; private set; }

         public void UpdateFromProxy()
        {
            // Rebuilds the DateTime from the proxy's seconds, so 3600 becomes 1970-01-01 01:00. It
            // assigns base.StartTime so the value is not written back.
            base.StartTime = new DateTime(1970, 1, 1).AddSeconds(LogStartTimeParameter.getStartTime());
        }
    }
}
