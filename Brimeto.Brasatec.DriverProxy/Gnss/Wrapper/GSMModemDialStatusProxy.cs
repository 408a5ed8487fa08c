/*
 * GSM modem dial status values, numbered 0 to 6 in order.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
  public enum GSMModemDialStatusProxy
  {
    GSMModem_Prepare = 0,
    GSMModem_Init = 1,
    GSMModem_CheckPin = 2,
    GSMModem_CheckNetWork = 3,
    GSMModem_Dialing = 4,
    GSMModem_HangingUp = 5,
    GSMModem_Connected = 6
  }
}
