using Brimeto.Brasatec.DriverProxy.TotalStation.Windows.Bridge;

namespace Brimeto.Brasatec.DriverProxy.Scanner.Bridge
{
  /// <summary>
  ///   Proxy Driver of a scanning instrument. The scanner is one of the interfaces of the total
  ///   station sensor, so the sensors built here are total station sensors.
  /// </summary>
  public abstract class Driver : ProxyTotalStationDriver
  {
    /// <summary>
    /// License and library name go unchanged to the base driver, which loads the native library.
    /// </summary>
    protected Driver(IApplicationLicense license, string libraryName)
      : base(license, libraryName)
    {
    }
  }
}
