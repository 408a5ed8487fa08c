/*
 * Wraps the proxy's spatial sub-object as a distance-based resolution in meters. The base class
 * keeps a copy of the interval, set by UpdateFromProxy at construction and again on each write.
 * Reads of the interval and of both limits come straight from the proxy.
 */
namespace App.Scanning
{
    using Brimeto.Brasatec;
    using Brimeto.Brasatec.DriverCommon.Interfaces.Scanner;
    using Brimeto.Brasatec.DriverProxy.Scanner.Wrapper;
    using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
    using Brimeto.Brasatec.DriverProxy.Common.Bridge;

    class SpatialResolution : Brimeto.Brasatec.DriverCommon.Interfaces.Scanner.ResolutionSpatial, IProxyObjectHolder<IScanResolutionProxy>
    {
        private readonly IScanResolutionProxy proxyObject;

        private IResolutionSpatialProxy ResolutionSpatialProxy 
        {
            get { return IScanResolutionProxy.getResolutionSpatial(this.ProxyObject); } 
        }

        /// <summary>
        /// Stores the proxy before UpdateFromProxy, which reads through ProxyObject.
        /// </summary>
        protected internal SpatialResolution(IScanResolutionProxy proxyObject)
        {
            this.proxyObject = proxyObject;
            this.UpdateFromProxy();
        }

        public override double IntervalInMeter
        {
            get
            {
                return this.ResolutionSpatialProxy.getIntervalInMeter();
            }
            set
            {
                // Updates the base copy before the proxy, so a throwing proxy call leaves the two
                // out of step.
                base.IntervalInMeter = value;
                this.ResolutionSpatialProxy.setIntervalInMeter(value);
            }
        }

        public override double ResolutionMax 
        { 
            get 
            { 
                return this.ResolutionSpatialProxy.getResolutionMax();
            }
        }

        public override double ResolutionMin 
        { 
            get 
            { 
                return this.ResolutionSpatialProxy.getResolutionMin();
            }
        }

        public IScanResolutionProxy ProxyObject { get { return proxyObject; } }

        public void UpdateFromProxy()
        {
            // Call this after the proxy's interval changes elsewhere, so that code using the base
            // value sees the current one.
            base.IntervalInMeter = this.ResolutionSpatialProxy.getIntervalInMeter();
        }
    }
}
