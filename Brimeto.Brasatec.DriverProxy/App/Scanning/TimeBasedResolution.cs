/*
 * Presents the proxy's time-based sub-object with TimeSpan values, converting to and from integer
 * milliseconds. The constructor does not call UpdateFromProxy, so the base copy of TimeLimit stays
 * at its default until that method runs. The getters read the proxy directly.
 */
namespace App.Scanning
{
    using System;

    using Brimeto.Brasatec;
    using Brimeto.Brasatec.DriverCommon.Interfaces.Scanner;
    using Brimeto.Brasatec.DriverProxy.Scanner.Wrapper;
    using Brimeto.Brasatec.DriverProxy.Common.Bridge;

    class TimeBasedResolution : Brimeto.Brasatec.DriverCommon.Interfaces.Scanner.ResolutionTimeBased, IProxyObjectHolder<IScanResolutionProxy>
    {
        private readonly IScanResolutionProxy proxyObject;

        private IResolutionTimeBasedProxy TimeBased 
        { 
            get 
            { 
                return IScanResolutionProxy.getResolutionTimeBased(this.ProxyObject);
            } 
        }

        protected internal TimeBasedResolution(IScanResolutionProxy proxyObject)
        {
            this.proxyObject = proxyObject;
        }

        public override TimeSpan TimeLimit 
        {
            get
            {
                return TimeSpan.FromMilliseconds(this.TimeBased.getTimeLimit());
            }
            set
            {
                // The cast drops the fraction: 1500.7 ms becomes 1500. Spans longer than
                // int.MaxValue milliseconds (about 24.8 days) do not fit in an int. The base copy
                // is not updated here.
                this.TimeBased.setTimeLimit((int)value.TotalMilliseconds);
            }
        }

        public override TimeSpan TimeLimitMax 
        { 
            get
            {
                return TimeSpan.FromMilliseconds(this.TimeBased.getTimeLimitMax());
            }
        }

        public override TimeSpan TimeLimitMin 
        { 
            get
            {
                return TimeSpan.FromMilliseconds(this.TimeBased.getTimeLimitMin());
            }
        }

        public IScanResolutionProxy ProxyObject { get { return this.proxyObject; } }

        public void UpdateFromProxy()
        {
            // This is the only place where the base TimeLimit is set from the proxy.
            base.TimeLimit = TimeSpan.FromMilliseconds(this.TimeBased.getTimeLimit());
        }
    }
}
