/*
 * Wraps a native RTK feature proxy for use as an RtkFeatureXFill; the proxy is set once in the
 * constructor and only readable afterwards.
 */
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk;

namespace App.ElectronicBubble
{
  internal class RtkFeatureWrapper : RtkFeatureXFill, IProxyObjectHolder<IRTKFeatureProxy>
  {
    public RtkFeatureWrapper(IRTKFeatureProxy proxyObject)
    {
      this.ProxyObject = proxyObject;
    }

    public IRTKFeatureProxy ProxyObject { get; private set; }

    public void UpdateFromProxy()
    {
    }
  }
}
