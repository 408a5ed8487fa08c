/*
 * RTK error status codes with explicit, non-contiguous values from 5 to 100; casting an arbitrary
 * integer may yield a value with no named member.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
  public enum RTKErrorStatusProxy
  {
    RTKES_RadioLinkDown = 5,
    RTKES_DataNotSynced = 6,
    RTKES_NoBaseStation = 7,
    RTKES_LowRefStationSVSignalStrength = 9,
    RTKES_LowRoverSVSignalStrength = 10,
    RTKES_WaitingForL2BaseData = 11,
    RTKES_WaitingForL2SVsAtRover = 12,
    RTKES_RMSExceedsLimit = 14,
    RTKES_PDOPExceedsMask = 15,
    RTKES_RTKUnableToInitialize = 19,
    RTKES_LessThan5SVs = 22,
    RTKES_InsufficientAveraging = 23,
    RTKES_InsufficientL2Measurement = 24,
    RTKES_NewBaseStationDetectedWait = 31,
    RTKES_NoRTXOffshore = 100
  }
}
