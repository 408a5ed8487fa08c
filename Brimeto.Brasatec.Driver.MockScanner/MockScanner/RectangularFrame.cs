namespace MockScanner
{
  using Brimeto.Brasatec;
  using Brimeto.Brasatec.DriverCommon.Interfaces.Utilities.Frame;
  using Brimeto.Brasatec.Interfaces.Utilities.Frame;
  using Brimeto.Brasatec.Interfaces.Utilities.Types;

  /// <summary>
  /// Implementation of rectangular frame.
  /// </summary>
  internal class RectangularFrame : FrameRectangular
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="RectangularFrame"/> class.
    /// </summary>
    public RectangularFrame()
      : base(0, System.Math.PI)
    {
      // These are the same default corners as the Null frame, 0 to PI/6 on both axes, so the two
      // frames differ only in the FrameType they report.
      this.SetOppositeCorners(new HaVaAngles(0, 0), new HaVaAngles(System.Math.PI / 6, System.Math.PI / 6));
    }

    #region FrameRectangular Members
    /// <see cref="FrameRectangular.FrameType"/>
    public override FrameType FrameType
    {
      get
      {
        // This override is what lets the frame pass the FrameType check in the Frame setter as
        // Rectangular.
        return FrameType.Rectangular;
      }
    }
    #endregion FrameRectangular Members
  }
}
