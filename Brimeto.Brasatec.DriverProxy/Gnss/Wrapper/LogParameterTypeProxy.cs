/*
 * Log parameter types, numbered without gaps from 0 to 7.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
  public enum LogParameterTypeProxy
  {
    LogParameterType_LogDuration = 0,
    LogParameterType_LogAntennaHeight = 1,
    LogParameterType_LogPointName = 2,
    LogParameterType_LogPointCode = 3,
    LogParameterType_LogInterval = 4,
    LogParameterType_LogStartTime = 5,
    LogParameterType_LogFastStaticTime = 6,
    LogParameterType_LogDiagnostic = 7
  }
}
