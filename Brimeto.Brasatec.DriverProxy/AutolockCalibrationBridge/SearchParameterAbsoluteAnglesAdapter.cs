/*
 * Wraps the absolute-angles part of a search-parameter proxy as a driver-common
 * SearchParameterAbsoluteAngles object, keeping a local copy of three angles in the base class.
 * Each setter writes the local value first and then pushes the same value to the proxy, while
 * UpdateFromProxy pulls all three back into the base without pushing. The proxy view is fetched
 * afresh through GetAngles on every access rather than being stored.
 */
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

namespace AutolockCalibrationBridge
{
    internal class SearchParameterAbsoluteAnglesAdapter : Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search.SearchParameterAbsoluteAngles, IProxyObjectHolder<ISearchParameterProxy>
    {
        /// <summary>
        /// The proxy view is fetched three times to supply horizontal start, horizontal stop and
        /// vertical angle, in that order, to the base constructor, which already receives the
        /// current values, so no UpdateFromProxy call follows.
        /// </summary>
        public SearchParameterAbsoluteAnglesAdapter(ISearchParameterProxy proxyObject)
            : base(GetAngles(proxyObject).getHorizontalStartAngle(),
                  GetAngles(proxyObject).getHorizontalStopAngle(),
                  GetAngles(proxyObject).getVerticalAngle())
        {
            ProxyObject = proxyObject;
        }
        public override double HorizontalStartAngle
        {
            get { return base.HorizontalStartAngle; }
            set
            {
                base.HorizontalStartAngle = value; 
                GetAngles(ProxyObject).setHorizontalStartAngle(value);
            }
        }

        public override double VerticalAngle
        {
            get { return base.VerticalAngle; }
            set
            {
                base.VerticalAngle = value;
                GetAngles(ProxyObject).setVerticalAngle(value);

            }
        }

        public override double HorizontalStopAngle
        {
            get { return base.HorizontalStopAngle; }
            set
            {
                base.HorizontalStopAngle = value;
                GetAngles(ProxyObject).setHorizontalStopAngle(value);
            }
        }

        private static ISearchParameterAbsoluteAnglesProxy GetAngles(ISearchParameterProxy proxyObject)
        {
            return ISearchParameterProxy.getSearchParameterAbsoluteAngles(proxyObject);
        }

        public ISearchParameterProxy ProxyObject { get; private set; }
        /// <summary>
        /// Assigns through base rather than the overridden properties, so refreshing from the proxy
        /// does not write the same values back to it.
        /// </summary>
        public void UpdateFromProxy()
        {
            base.HorizontalStartAngle = GetAngles(ProxyObject).getHorizontalStartAngle();
            base.HorizontalStopAngle = GetAngles(ProxyObject).getHorizontalStopAngle();
            base.VerticalAngle = GetAngles(ProxyObject).getVerticalAngle();
        }
    }
}
