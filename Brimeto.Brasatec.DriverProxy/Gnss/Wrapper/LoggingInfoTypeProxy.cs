/*
 * Kinds of logging information, numbered without gaps from 0 to 17; each names one item of log,
 * session or survey status.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
  public enum LoggingInfoTypeProxy
  {
    LogInfo_LogState = 0,
    LogInfo_LoggingTime = 1,
    LogInfo_LogTimeToGo = 2,
    LogInfo_LogStartTime = 3,
    LogInfo_LogFileInfo = 4,
    LogInfo_SurveyMotionState = 5,
    LogInfo_SurveyMode = 6,
    LogInfo_SessionState = 7,
    LogInfo_SurveyType = 8,
    LogInfo_AvailableMemory = 9,
    LogInfo_LoggingTimeFastStatic = 10,
    LogInfo_SessionName = 11,
    LogInfo_PointName = 12,
    LogInfo_AntennaHeight = 13,
    LogInfo_ElevationMask = 14,
    LogInfo_StaticEpochs = 15,
    LogInfo_EpochInterval = 16,
    LogInfo_Antenna = 17
  }
}
