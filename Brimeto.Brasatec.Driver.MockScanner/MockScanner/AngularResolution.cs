namespace MockScanner
{
  using Brimeto.Brasatec;
  using Brimeto.Brasatec.DriverCommon.Interfaces.Scanner;

  /// <summary>
  /// Implements angular resolution type.
  /// </summary>
  internal class AngularResolution : ResolutionAngular
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="AngularResolution"/> class.
    /// </summary>
    public AngularResolution()
      : base(new SphericalAngles(0.0001, 0.0001), new SphericalAngles(0.025, 0.025))
    {
      // The default interval of 0.001 rad on both axes lies within the allowed range of 0.0001 to
      // 0.025 rad.
      this.IntervalInRadian = new SphericalAngles(0.001, 0.001);
    }
  }
}
