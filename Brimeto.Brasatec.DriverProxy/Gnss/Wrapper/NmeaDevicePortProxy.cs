/*
 * NMEA output ports, numbered 0 to 5.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
  public enum NmeaDevicePortProxy
  {
    Nmea_SerialOne = 0,
    Nmea_SerialTwo = 1,
    Nmea_BluetoothOne = 2,
    Nmea_BluetoothTwo = 3,
    Nmea_BluetoothThree = 4,
    Nmea_Controller = 5
  }
}
