namespace MockScanner
{
  using Brimeto.Brasatec;
  using Brimeto.Brasatec.DriverCommon.Interfaces.Utilities.Frame;

  /// <summary>
  /// Implements null frame.
  /// </summary>
  internal class BasicRectangularFrame : FrameRectangular
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="BasicRectangularFrame"/> class.
    /// </summary>
    public BasicRectangularFrame()
      : base(0, System.Math.PI)
    {
      // The corners are at (0, 0) and (PI/6, PI/6) radians, which gives a 30 degree by 30 degree
      // window.
      this.SetOppositeCorners(new HaVaAngles(0, 0), new HaVaAngles(System.Math.PI / 6, System.Math.PI / 6));
    }
  }
}
