/*
 * Link parameter types, numbered 0 to 9, covering internal, controller, Bluetooth, radio and
 * satellite links.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
  public enum LinkParameterTypeProxy
  {
    LinkParameterType_InternalInternet = 0,
    LinkParameterType_ControllerInternet = 1,
    LinkParameterType_InternalModem = 2,
    LinkParameterType_ControllerModem = 3,
    LinkParameterType_BluetoothModem = 4,
    LinkParameterType_InternalRadio = 5,
    LinkParameterType_ExternalRadio = 6,
    LinkParameterType_InternalBluetooth = 7,
    LinkParameterType_RTXSatellite = 8,
    LinkParameterType_SBASSatellite = 9
  }
}
