/*
 * Presents a native external antenna proxy as an AntennaExternal. ID and serial number are re-read
 * from the proxy on every get and written through to it on every set, with the base properties
 * holding a local copy.
 */
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Antenna;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.Interfaces.Gnss.Antenna;

namespace App.ElectronicBubble
{
  internal class ExternalAntennaAdapter : AntennaExternal, IProxyObjectHolder<IAntennaProxy>
  {
    private IAntennaProxy proxyObject;

    public ExternalAntennaAdapter(IAntennaProxy antennaProxy)
    {
      // The proxy must be stored before UpdateFromProxy runs, since that method reads the native
      // values through ProxyObject.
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
      base.ID = IAntennaExternalProxy.getAntennaExternal(ProxyObject).getID();
      base.SerialNumber = IAntennaExternalProxy.getAntennaExternal(ProxyObject).getSerialNumber();
    }

    public override int ID
    {
      get
      {
        // Each read refreshes both ID and serial number from the proxy, so the value returned is
        // always the native one.
        UpdateFromProxy();
        return base.ID;
      }

      set
      {
        // The local copy changes before the native call; the next get overwrites it with whatever
        // the proxy then reports.
        base.ID = value;
        IAntennaExternalProxy.getAntennaExternal(ProxyObject).setID(value);
      }
    }

    public override string SerialNumber
    {
      get
      {
        UpdateFromProxy();
        return base.SerialNumber;
      }

      set
      {
        base.SerialNumber = value;
        IAntennaExternalProxy.getAntennaExternal(ProxyObject).setSerialNumber(value);
      }
    }
  }
}
