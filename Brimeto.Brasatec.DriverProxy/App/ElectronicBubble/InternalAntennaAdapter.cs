/*
 * Wraps a native antenna proxy as an AntennaInternal, copying its ID and serial number into the
 * base once at construction. UpdateFromProxy is empty, so later native changes do not show here.
 */
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Antenna;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.Interfaces.Gnss.Antenna;

namespace App.ElectronicBubble
{
  internal class InternalAntennaAdapter : AntennaInternal, IProxyObjectHolder<IAntennaProxy>
  {
    private IAntennaProxy proxyObject;

    public InternalAntennaAdapter(IAntennaProxy antennaProxy)
      : base(IAntennaInternalProxy.getAntennaInternal(antennaProxy).getID(),
        IAntennaInternalProxy.getAntennaInternal(antennaProxy).getSerialNumber())
    {
      ProxyObject = antennaProxy;
      UpdateFromProxy();
    }

    public IAntennaProxy ProxyObject
    {
      get
      {
        return proxyObject;
      }

      private set
      {
        proxyObject = value;
      }
    }

    public void UpdateFromProxy()
    {
    }
  }
}
