/*
 * Adapts the relative-angles search parameter of a proxy to the driver-common
 * SearchParameterRelativeAngles type. The base receives vertical minimum and maximum followed by
 * horizontal minimum and maximum, all read from the proxy; the two current angles are not loaded
 * until UpdateFromProxy is called. Setters keep the local value and forward it to the proxy, and
 * UpdateFromProxy refreshes both angles through base, so nothing is written back.
 */
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

namespace AutolockCalibrationBridge
{
    internal class SearchParameterRelativeAnglesAdapter : Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search.SearchParameterRelativeAngles, IProxyObjectHolder<ISearchParameterProxy>
    {
        /// <summary>
        /// Argument order is the vertical pair first, then the horizontal pair; swapping them would
        /// silently exchange the limits.
        /// </summary>
        public SearchParameterRelativeAnglesAdapter(ISearchParameterProxy proxyObject)
            : base(GetAngles(proxyObject).getVerticalAngleMinimum(),
                  GetAngles(proxyObject).getVerticalAngleMaximum(),
                  GetAngles(proxyObject).getHorizontalAngleMinimum(),
                  GetAngles(proxyObject).getHorizontalAngleMaximum())
        {
            ProxyObject = proxyObject;
        }

        public override double HorizontalAngle
        {
            get { return base.HorizontalAngle; }
            set
            {
                base.HorizontalAngle = value;
                GetAngles(ProxyObject).setHorizontalAngle(value);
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

        private static ISearchParameterRelativeAnglesProxy GetAngles(ISearchParameterProxy proxyObject)
        {
            return ISearchParameterProxy.getSearchParameterRelativeAngles(proxyObject);
        }

        public ISearchParameterProxy ProxyObject { get; private set; }
        public void UpdateFromProxy()
        {
            base.HorizontalAngle = GetAngles(ProxyObject).getHorizontalAngle();
            base.VerticalAngle = GetAngles(ProxyObject).getVerticalAngle();
        }
    }
}
