/*
 * Start status values for GPRS NTRIP and RTX connections, numbered 0 to 16 in listed order, with
 * End as the final value.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
  public enum GPRSNtripStartStatusProxy
  {
    GPRSNTRIP_Prepare = 0,
    GPRSNTRIP_CheckPPP = 1,
    GPRSNTRIP_InitPPP = 2,
    GPRSNTRIP_CheckPin = 3,
    GPRSNTRIP_StartPPP = 4,
    GPRSNTRIP_PPPRunning = 5,
    GPRSNTRIP_InitNTRIP = 6,
    GPRSNTRIP_StartNTRIP = 7,
    GPRSNTRIP_WaitCorrectiondata = 8,
    GPRSNTRIP_NTRIPRunning = 9,
    GPRSNTRIP_GetSourceTable = 10,
    GPRSNTRIP_GetSourceTableCount = 11,
    GPRSNTRIP_StartRTXViaIP = 12,
    GPRSNTRIP_RTXViaIPRunning = 13,
    GPRSNTRIP_StartRTXViaSatellite = 14,
    GPRSNTRIP_RTXViaSatelliteRunning = 15,
    GPRSNTRIP_End = 16
  }
}
