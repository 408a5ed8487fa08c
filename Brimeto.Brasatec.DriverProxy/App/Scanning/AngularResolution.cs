/*
 * Adapts a scan-resolution proxy to the angular resolution base type. The interval is read and
 * written through the proxy's angular sub-object, and the base class keeps its own copy of it. The
 * constructor stores the proxy and then calls UpdateFromProxy, so the base copy starts equal to
 * the proxy's current interval. The limits are not cached: each read asks the proxy again.
 */
namespace App.Scanning
{
    using Brimeto.Brasatec;
    using Brimeto.Brasatec.DriverCommon.Interfaces.Scanner;
    using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
    using Brimeto.Brasatec.DriverProxy.Scanner.Wrapper;
    using Brimeto.Brasatec.DriverProxy.Common.Bridge;

    class AngularResolution : Brimeto.Brasatec.DriverCommon.Interfaces.Scanner.ResolutionAngular, IProxyObjectHolder<IScanResolutionProxy>
    {
        private readonly IScanResolutionProxy proxyObject;

        /// <summary>
        /// The sub-proxy is looked up from ProxyObject on every access rather than stored, so each
        /// call uses whatever the holder's proxy returns at that moment.
        /// </summary>
        private IResolutionAngularProxy ResolutionAngularProxy
        {
            get { return IScanResolutionProxy.getResolutionAngular(this.ProxyObject); }
        }

        public AngularResolution(IScanResolutionProxy proxyObject)
        {
            // Must be assigned before UpdateFromProxy, which reaches the proxy through
            // ProxyObject.
            this.proxyObject = proxyObject;
            this.UpdateFromProxy();
        }

        public IScanResolutionProxy ProxyObject { get { return proxyObject; } }

        /// <summary>
        /// The getter reads the proxy, not the base copy, so a change made on the proxy side shows
        /// here even before UpdateFromProxy runs.
        /// </summary>
        public override SphericalAngles IntervalInRadian
        {
            get
            {
                SphericalAnglesProxy intervalInRadianProxyObject = this.ResolutionAngularProxy.getIntervalInRadian();
                return new SphericalAngles(intervalInRadianProxyObject.getHorizontalAngle(), intervalInRadianProxyObject.getVerticalAngle());
            }
            set
            {
                // The base copy is written first; if the proxy call then throws, the base already
                // holds the new value.
                base.IntervalInRadian = value;
                this.ResolutionAngularProxy.setIntervalInRadian(new SphericalAnglesProxy(value.HorizontalAngle, value.VerticalAngle));
            }
        }

        public override SphericalAngles ResolutionMax 
        { 
            get 
            {
                // getResolutionMax is fetched once for each component.
                return new SphericalAngles(this.ResolutionAngularProxy.getResolutionMax().getHorizontalAngle(), this.ResolutionAngularProxy.getResolutionMax().getVerticalAngle());
            } 
        }

        public override SphericalAngles ResolutionMin 
        { 
            get 
            {
                return new SphericalAngles(this.ResolutionAngularProxy.getResolutionMin().getHorizontalAngle(), this.ResolutionAngularProxy.getResolutionMin().getVerticalAngle());
            }
        }

        /// <summary>
        /// Refreshes only the base copy of the interval, because the limits are never held locally.
        /// </summary>
        public void UpdateFromProxy()
        {
            SphericalAnglesProxy intervalInRadianProxyObject = this.ResolutionAngularProxy.getIntervalInRadian();
            base.IntervalInRadian = new SphericalAngles(intervalInRadianProxyObject.getHorizontalAngle(), intervalInRadianProxyObject.getVerticalAngle());
        }
    }
}
