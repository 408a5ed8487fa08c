using System;

using Melvovex.TotalStation;
using Melvovex.Calc;

namespace Melvovex.TotalStation.Calc.Stakeout
{
  /// <summary>
  /// Each method returns a direction and puts the unsigned amount in its out value. On invalid
  /// input it returns Unknown with an amount of 0.
  /// </summary>
  public static class StakeoutCalc
  {
    /// <summary>
    /// Swaps left and right only in the angle and left/right methods; the other directions ignore
    /// it.
    /// </summary>
    public static StakeoutView PointOfView { get; set; }

    public static StakeoutDirection HorizontalAngleDirection ( StakeoutData data, double ha )
    {
      return HorizontalAngleDirection (data, ha, out _);
    }

    public static StakeoutDirection HorizontalAngleDirection ( StakeoutData data, double ha, out double zanHa)
    {
      zanHa = 0;
      var prev_ha = data.HorizontalAngle;
      if ( !prev_ha.IsValid () || !ha.IsValid () )
      {
        return StakeoutDirection.Unknown;
      }
      zanHa = Melvovex.Calc.AngleConverter.Normalize (prev_ha - ha);
      zanHa = Round.MinimumAngle (zanHa);
      zanHa = Round.Angle (zanHa);
      // A difference past half a turn is shorter the other way round. 350 degrees becomes 10
      // degrees with the opposite side, so the amount never exceeds PI.
      if ( zanHa > System.Math.PI )
      {
        zanHa = 2*System.Math.PI - zanHa;
        if (PointOfView == StakeoutView.ToInstrument)
        {
          return StakeoutDirection.Right;
        } else
        {
          return StakeoutDirection.Left;
        }
      }
      if (PointOfView == StakeoutView.ToInstrument)
      {
        return StakeoutDirection.Left;
      } else
      {
        return StakeoutDirection.Right;
      }
    }

    public static StakeoutDirection HorizontalDistanceDirection (StakeoutData data, double hd)
    {
      return HorizontalDistanceDirection (data, hd, out _);
    }

    public static StakeoutDirection HorizontalDistanceDirection (StakeoutData data, double hd, out double zanHd)
    {
      zanHd = 0;
      var prev_hd = data.HorizontalDistance;
      if (!prev_hd.IsValid () || !hd.IsValid ())
      {
        return StakeoutDirection.Unknown;
      }
      // Measured minus design decides the direction. Design 25.000 and measured 24.950 give
      // -0.050, so the result is Back with 0.050.
      zanHd = Round.Distance (hd - prev_hd);
      if (zanHd < 0)
      {
        zanHd = Math.Abs (zanHd);
        return StakeoutDirection.Back;
      }
      return StakeoutDirection.Front;
    }

    public static StakeoutDirection VerticalDistanceDirection (StakeoutData data, double vd)
    {
      return VerticalDistanceDirection (data, vd, out _);
    }

    public static StakeoutDirection VerticalDistanceDirection (StakeoutData data, double vd, out double zanVd)
    {
      zanVd = 0;
      var prev_vd = data.VerticalDistance;
      if (!prev_vd.IsValid () || !vd.IsValid ())
      {
        return StakeoutDirection.Unknown;
      }
      zanVd = Round.Distance (vd - prev_vd);
      // A negative vertical difference maps to Up, the opposite sign convention to the distance
      // methods.
      if (zanVd < 0)
      {
        zanVd = Math.Abs (zanVd);
        return StakeoutDirection.Up;
      }
      return StakeoutDirection.Down;
    }

    public static StakeoutDirection LeftRightDirection (StakeoutData data, double ha)
    {
      return LeftRightDirection (data, ha, out _);
    }

    public static StakeoutDirection LeftRightDirection (StakeoutData data, double ha, out double zanLr)
    {
      zanLr = 0;
      var prev_ha = data.HorizontalAngle;
      var hd = data.HorizontalDistance;
      if ( !ha.IsValid () || !prev_ha.IsValid () || !hd.IsValid ())
      {
        return StakeoutDirection.Unknown;
      }
      var diff_ha = prev_ha - ha;
      diff_ha = Round.Angle (diff_ha);
      diff_ha = Round.MinimumAngle (diff_ha);
      // The sideways offset is the design distance times the sine of the angle error. 50 at 0.01
      // rad gives 0.500.
      zanLr = Round.Distance (hd * Math.Sin (diff_ha));
      if (zanLr < 0)
      {
        zanLr = Math.Abs (zanLr);
        if (PointOfView == StakeoutView.ToInstrument)
        {
          return StakeoutDirection.Right;
        } else
        {
          return StakeoutDirection.Left;
        }
      }
      if (PointOfView == StakeoutView.ToInstrument)
      {
        return StakeoutDirection.Left;
      } else
      {
        return StakeoutDirection.Right;
      }
    }

    public static StakeoutDirection FrontBackDirection (StakeoutData data, double ha, double hd)
    {
      return FrontBackDirection (data, ha, hd, out _);
    }

    public static StakeoutDirection FrontBackDirection (StakeoutData data, double ha, double hd, out double zanFb)
    {
      zanFb = 0;
      var prev_ha = data.HorizontalAngle;
      if (!ha.IsValid () || !hd.IsValid () || !prev_ha.IsValid () || !data.HorizontalDistance.IsValid ())
      {
        return StakeoutDirection.Unknown;
      }
      var diff_ha = prev_ha - ha;
      diff_ha = Round.Angle (diff_ha);
      diff_ha = Round.MinimumAngle (diff_ha);
      // Measured distance minus the design distance projected onto the measured line. With no
      // angle error this is just hd minus design.
      zanFb = Round.Distance (hd - data.HorizontalDistance * Math.Cos (diff_ha));
      if (zanFb < 0)
      {
        zanFb = Math.Abs (zanFb);
        return StakeoutDirection.Back;
      }
      return StakeoutDirection.Front;
    }

    public static StakeoutDirection UpDownDirection (StakeoutData data, double vd)
    {
      return UpDownDirection (data, vd, out _);
    }

    public static StakeoutDirection UpDownDirection (StakeoutData data, double vd, out double zanUd)
    {
      zanUd = 0;
      if (!vd.IsValid () || !data.VerticalDistance.IsValid ())
      {
        return StakeoutDirection.Unknown;
      }
      zanUd = Round.Distance (vd - data.VerticalDistance);
      if (zanUd < 0)
      {
        zanUd = Math.Abs (zanUd);
        return StakeoutDirection.Up;
      }
      return StakeoutDirection.Down;
    }
  }
}
