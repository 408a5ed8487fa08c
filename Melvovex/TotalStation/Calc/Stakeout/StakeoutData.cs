using System;

using Melvovex.TotalStation;
using Melvovex.Calc;

namespace Melvovex.TotalStation.Calc.Stakeout
{
  /// <summary>
  /// Design geometry for one stakeout point. The derived values are recomputed on every read and
  /// are NaN when a needed point is null.
  /// </summary>
  public class StakeoutData
  {
    public Xyz Instrument { get; set; }
    public Xyz Backsight { get; set; }
    public double InstrumentHeight { get; set; }
    public Xyz Stakeout { get; set; }
    public double StakeoutHeight { get; set; }
    public bool Is3D { get; set; } = true;

    internal double HorizontalAngle
    {
      get { return _calc_horizontal_angle (); }
    }

    internal double HorizontalDistance
    {
      get { return _calc_horizontal_distance (); }
    }

    internal double VerticalDistance
    {
      get { return _calc_vertical_distance (); }
    }

    internal double RelativeHeight
    {
      get { return _calc_relative_height (); }
    }

    private double _calc_horizontal_angle ()
    {
      // All three points are needed, because the angle is measured from the backsight direction.
      if (this.Instrument==null || this.Backsight==null || this.Stakeout == null)
      {
        return Double.NaN;
      }
      var direct_ang = Round.Angle (BasicCalc.DirectionAngle (this.Instrument, this.Stakeout));
      var direct_backsight = BasicCalc.DirectionAngle (this.Instrument, this.Backsight);
      direct_backsight = Round.Angle (direct_backsight);
      // Both directions are rounded before subtracting, and the difference is normalized and then
      // rounded again.
      return Round.Angle (AngleConverter.Normalize (direct_ang - direct_backsight));
    }

    private double _calc_horizontal_distance ()
    {
      if (this.Instrument==null || this.Stakeout == null)
      {
        return Double.NaN;
      }
      return BasicCalc.HorizontalDistance (this.Instrument, this.Stakeout);
    }

    private double _calc_vertical_distance ()
    {
      if (this.Instrument==null || this.Stakeout == null)
      {
        return Double.NaN;
      }
      // Heights are added to Z so the distance runs from instrument height to target height. For
      // example, 100 + 1.5 to 98 + 1.3.
      var from = this.Instrument + new Xyz (0, 0, this.InstrumentHeight);
      var to = this.Stakeout + new Xyz (0, 0, this.StakeoutHeight);
      return BasicCalc.VerticalDistance (from, to);
    }

    private double _calc_relative_height ()
    {
      if (this.Instrument==null || this.Stakeout == null)
      {
        return Double.NaN;
      }
      // Ground Z difference only, with neither height applied, unlike VerticalDistance.
      return this.Stakeout.Z - this.Instrument.Z;
    }
  }
}
