/*
 * Abstract Windows driver base that passes the license and library name to ProxyDriver and makes
 * each created sensor a ProxyGnssSensor over the inherited driver proxy.
 */
using Brimeto.Brasatec.DriverProxy.Common.Windows.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Bridge;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Windows.Bridge
{
  /// <summary>
  ///   Windows Proxy Driver of the GNSS BRASATEC library.
  /// </summary>
  public abstract class ProxyGnssDriver : ProxyDriver
  {
    protected ProxyGnssDriver(IApplicationLicense license, string libraryName)
      : base(license, libraryName)
    {
    }

    protected override ISensor CreateSensorInternal()
    {
      return new ProxyGnssSensor(_driverProxy);
    }
  }
}
