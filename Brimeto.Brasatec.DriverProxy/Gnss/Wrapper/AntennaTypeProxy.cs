/*
 * Native-side antenna kinds, mapped to AntennaType in GnssAntennaSet.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
  public enum AntennaTypeProxy
  {
    Internal = 0,
    External = 1
  }
}
