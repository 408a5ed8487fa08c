/*
 * HD solution types; values start at 1 and skip numbers.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
  public enum HDSolutionTypeProxy
  {
    HDST_Autonomous = 1,
    HDST_SBAS = 2,
    HDST_Differential = 3,
    HDST_HDRTK = 6,
    HDST_XFill = 9,
    HDST_RTX = 10,
    HDST_XFillRTX = 11
  }
}
