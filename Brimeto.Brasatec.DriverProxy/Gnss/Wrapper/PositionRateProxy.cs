/*
 * Position rates; values start at 1, not 0.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
  public enum PositionRateProxy
  {
    PositionRate_OneHz = 1,
    PositionRate_FiveHz = 2,
    PositionRate_TenHz = 3
  }
}
