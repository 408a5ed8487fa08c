namespace MockScanner
{
  using Brimeto.Brasatec.DriverCommon.Interfaces.Scanner;

  /// <summary>
  /// implements spatial resolution type.
  /// </summary>
  internal class SpatialResolution : ResolutionSpatial
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="SpatialResolution"/> class.
    /// </summary>
    public SpatialResolution()
      : base(0.001, double.MaxValue)
    {
      // The default interval is 1 m; the allowed range runs from 0.001 m up with no practical
      // upper bound.
      this.IntervalInMeter = 1d;
    }
  }
}
