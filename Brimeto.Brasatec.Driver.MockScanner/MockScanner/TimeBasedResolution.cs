namespace MockScanner
{
  using System;
  using Brimeto.Brasatec.DriverCommon.Interfaces.Scanner;

  /// <summary>
  /// Implements time based resolution type.
  /// </summary>
  internal class TimeBasedResolution : ResolutionTimeBased
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="TimeBasedResolution"/> class.
    /// </summary>
    /// <param name="start">Start time.</param>
    /// <param name="limit">Time limit.</param>
    /// <param name="interval">Time interval.</param>
    public TimeBasedResolution(TimeSpan start, TimeSpan limit, TimeSpan interval)
      : base(start, limit)
    {
      // The third constructor argument is stored in TimeLimit, while the limit argument goes to
      // the base constructor.
      this.TimeLimit = interval;
    }
  }
}
