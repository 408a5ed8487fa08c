/*
 * Adapts the horizontal-angle search parameter of a proxy to the driver-common
 * SearchParameterHorizontalAngle type. The base is built from the proxy's minimum and maximum, the
 * current angle is then loaded by UpdateFromProxy, and the HorizontalAngle setter updates the
 * local copy before forwarding the value to the proxy.
 */
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

namespace AutolockCalibrationBridge
{
    internal class SearchParameterHorizontalAngleAdapter : Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search.SearchParameterHorizontalAngle, IProxyObjectHolder<ISearchParameterProxy>
    {
        public SearchParameterHorizontalAngleAdapter(ISearchParameterProxy proxyObject)
            : base(GetAngles(proxyObject).getHorizontalAngleMinimum(), GetAngles(proxyObject).getHorizontalAngleMaximum())
        {
            ProxyObject = proxyObject;
            // Must follow the ProxyObject assignment, since UpdateFromProxy reads through
            // ProxyObject.
            UpdateFromProxy();
        }

        private static ISearchParameterHorizontalAngleProxy GetAngles(ISearchParameterProxy proxyObject)
        {
            return ISearchParameterProxy.getSearchParameterHorizontalAngle(proxyObject);
        }

        public override double HorizontalAngle
        {
            get { return  base.HorizontalAngle;}
            set
            {
                base.HorizontalAngle = value;
                GetAngles(ProxyObject).setHorizontalAngle(value);
            }
        }

        public ISearchParameterProxy ProxyObject { get; private set; }

        public void UpdateFromProxy()
        {
            // Writes base directly so the refresh does not echo the value back to the proxy.
            base.HorizontalAngle = GetAngles(ProxyObject).getHorizontalAngle();
        }
    }
}
