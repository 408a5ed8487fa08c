namespace MockScanner
{
  using Brimeto.Brasatec.DriverCommon.Interfaces.Utilities.Frame;
  using Brimeto.Brasatec.Interfaces.Utilities.Types;

  /// <summary>
  /// Implements polygonal frame.
  /// </summary>
  internal class PolygonalFrame : FramePolygonal
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PolygonalFrame"/> class.
    /// </summary>
    public PolygonalFrame()
      : base(0, System.Math.PI)
    {
    }
  }
}
