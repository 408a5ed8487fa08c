/*
 * Output rates, with Off as 0 and the others numbered 1 to 13 from fastest rate to longest
 * interval.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
  public enum OutputRateProxy
  {
    OutputRate_Off = 0,
    OutputRate_TwentyHz = 1,
    OutputRate_TenHz = 2,
    OutputRate_FiveHz = 3,
    OutputRate_TwoHz = 4,
    OutputRate_OneHz = 5,
    OutputRate_TwoSeconds = 6,
    OutputRate_FiveSeconds = 7,
    OutputRate_TenSeconds = 8,
    OutputRate_FifteenSeconds = 9,
    OutputRate_ThirtySeconds = 10,
    OutputRate_SixtySeconds = 11,
    OutputRate_FiveMinutes = 12,
    OutputRate_TenMinutes = 13
  }
}
