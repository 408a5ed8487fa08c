/*
 * Wraps an RTK feature proxy as an SBAS RTK feature and holds the proxy only so it can be
 * retrieved through IProxyObjectHolder; no feature state is read from it.
 */
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;

namespace App.ElectronicBubble
{
    internal class RtkFeatureSbasAdapter : RtkFeatureSBAS, IProxyObjectHolder<IRTKFeatureProxy>
    {
        public RtkFeatureSbasAdapter(IRTKFeatureProxy proxyObject)
        {
            ProxyObject = proxyObject;
        }

        public IRTKFeatureProxy ProxyObject { get; private set; }

        public void UpdateFromProxy()
        {
        }
    }
}
