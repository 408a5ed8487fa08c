/*
 * Electronic bubble states, numbered 0 to 2.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
  public enum ElectronicBubbleStateProxy
  {
    EBS_Ok = 0,
    EBS_NeedsCalibration = 1,
    EBS_CalibrationExpired = 2
  }
}
