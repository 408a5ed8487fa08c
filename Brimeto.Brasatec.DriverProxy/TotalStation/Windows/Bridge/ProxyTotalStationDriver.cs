using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Windows.Bridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Windows.Bridge
{
  /// <summary>
  ///   Windows Proxy Driver of the total station BRASATEC library.
  /// </summary>
  public abstract class ProxyTotalStationDriver : ProxyDriver
  {
    /// <summary>
    /// License and library name go unchanged to the base driver, which loads the native library.
    /// </summary>
    protected ProxyTotalStationDriver(IApplicationLicense license, string libraryName)
      : base(license, libraryName)
    {
    }

    /// <summary>
    /// Each sensor created here is a total station sensor sharing this driver's native proxy.
    /// </summary>
    protected override ISensor CreateSensorInternal()
    {
      return new TotalStationSensor(_driverProxy);
    }
  }
}
