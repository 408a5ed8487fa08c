using System;
using System.Linq;
using Brimeto.Geodetic.Math;

namespace Brimeto.Vce.Geometry
{
  /// <summary>
  /// Represents optics of a camera lens comprised by a system of lenses and apertures.
  /// 
  /// OEM and 3rd Party Manufactured Lenses
  /// 
  /// Most OEM lens distortion profiles are defined as an "average" of multiple lenses.
  /// As a result, they produce distortion-corrected imagery with 1-3 pixels RMS image residuals,
  /// and up to 15 pixels or higher in the corners, corresponding to 1-3mm and up to 10mm
  /// on the ground for one of our outputs.
  /// We suggest using custom calibrations for these lenses if possible.
  /// </summary>
  /// <search>entrance exit lens</search>
  public class OpticLens
  {
    public enum LensType
    {
      Unknown = 0,

      Rectilinear = 1,

      FTheta = 2,
    }

    private const double aq = 1e-12;

    /// <summary>
    /// The type of optics.
    /// </summary>
    private LensType lensFunction;

    /// <summary>
    /// Non-linear lens distortion parameters.
    /// </summary>
    private double[] lensDistortion = new double[5];

    /// <summary>
    /// Non-planarity of the sensor with respect to the lens due to manufacturing tolerances.
    /// </summary>
    private BiVector3D decenteringAngle = new BiVector3D(0, 0, 0);

    ///<summary>
    /// The ratio of the angular field of view related to image space to the angular field of view related to object space.
    ///</summary>
    private double angularMagnification = 1.0;



    /// <summary>
    /// Requires at least four distortion parameters and a decentering angle with no Z part; the
    /// array is stored as passed, not copied.
    /// </summary>
    public OpticLens( LensType lensType, double[] lensDistortion, BiVector3D decenteringAngle, double angularMagnification )
    {
      if ( decenteringAngle.Z != 0 )
        throw new ArgumentOutOfRangeException( "The decentering angle for the Z axis must be 0." );
      if( lensDistortion.Length < 4 )
        throw new ArgumentOutOfRangeException( "The lens distortion parameters are too few." );

      this.lensFunction = lensType;
      this.lensDistortion = lensDistortion;
      this.decenteringAngle = decenteringAngle;
      this.angularMagnification = angularMagnification;
    }

    public OpticLens() { }

    /// <summary>
    /// A value to identify if this class has been set with valid values.
    /// </summary>
    public bool IsValid
    {
      get
      {
        if ( Type == LensType.Unknown )
          return false;

        foreach ( double radialDistortions in lensDistortion )
        {
          if ( Double.IsNaN( radialDistortions ) )
            return false;
        }

        if ( !decenteringAngle.IsValid )
          return false;

        if ( Double.IsNaN( AngularMagnification ) )
          return false;

        return true;
      }
    }

    /// <summary>
    /// The type of optics.
    /// </summary>
    /// <qref>ifov</qref>
    public LensType Type
    {
      get { return lensFunction; }
    }

    /// <summary>
    /// The ratio of the angular field of view related to image space to the angular field of view related to object space.
    /// </summary>
    public double AngularMagnification
    {
      get { return angularMagnification; }
    }

    /// <summary>
    /// Non-linear optic distortion parameters.
    /// </summary>
    /// <qref>distortion</qref>
    public double[] LensDistortion
    {
      // Returns a copy so callers cannot alter the stored parameters.
      get { return (double[])lensDistortion.Clone(); }
    }


    /// <summary>
    /// Uses the Scheimpflug principle to provide the rotation sensor.
    /// to predict and compensate for the distortion that result from the angle between the lens and the sensor.
    /// </summary>
    /// <qref>angle</qref>
    /// <qref>dual</qref>
    public BiVector3D DecenteringAngle
    {
      get { return decenteringAngle.Clone(); }
    }

    #region Math
    /// <summary>
    /// Calculates the angle of incidence on the object plane.
    /// </summary>
    /// <returns>Returned in 3D image space, however the Z value of this vector is meaningless.</returns>
    public BiVector3D ExitAngle(BiVector3D objectAngle)
    {
      if ( !IsValid || !objectAngle.IsValid )
        return BiVector3D.Invalid;

      // The object angle is treated as a tangent-plane value, so d is tan of the field angle and s
      // = -d² is the even power used by the radial series; with d = 0.5, s = -0.25.
      double d = objectAngle.Magnitude;
      double s = -d * d;

      BiVector3D i = BiVector3D.Zero;
      // A zero object angle has no direction, so the FTheta branch is skipped and the projection
      // term stays zero rather than dividing by a zero magnitude.
      if (!objectAngle.Equals(BiVector3D.Zero))
      {
        switch (Type)
        {
          case LensType.Rectilinear:
            i = angularMagnification * objectAngle;
            break;
          case LensType.FTheta:
            i = angularMagnification * System.Math.Atan(d) * objectAngle.Direction;
            break;
          default:
            throw new System.InvalidOperationException("The lens type is invalid for this operation.");
        }
      }

      double p = 0d;
      double q = s;
      // Odd indices from 3 upward are used, each term carrying one more power of s; with five
      // parameters only index 3 contributes p = k3·s, while indices 0 to 2 are never read here.
      for (int n = 3; n < lensDistortion.Length; n += 2)
      {
        p += lensDistortion[n] * q;
        q *= s;
      }
      BiVector3D l = p * objectAngle;

      BiVector3D h;
      // The sandwich of the object angle around the decentering angle is expected to come out as a
      // pure bivector; a scalar part above one machine epsilon means the inputs were not in the
      // image plane.
      Spinor3D j = objectAngle & decenteringAngle & objectAngle;
      if (System.Math.Abs(j.Scalar) <= 2.220446049250313e-16)
        h = j.BiVector;
      else
        throw new System.InvalidOperationException("Decentering angle math error.");

      // The tilt term scales the decentering angle by 2s, so it grows with the square of the field
      // angle and vanishes on the axis.
      BiVector3D k = 2d * s * decenteringAngle;
      return i + l + k + h;
    }
    #endregion//Math

    /// <summary>
    /// Calculates the object angle whose exit angle matches the image angle, by Newton iteration.
    /// </summary>
    /// <param name="imageAngle">Expressed in radians.</param>
    public BiVector3D EntranceAngle(BiVector3D imageAngle)
    {
      if (!IsValid || !imageAngle.IsValid)
        return BiVector3D.Invalid;

      if (imageAngle.Equals(BiVector3D.Zero))
        return BiVector3D.Zero;

      BiVector3D r = imageAngle;

      BiVector3D u;
      BiVector3D m;

      switch (Type)
      {
        case LensType.Rectilinear:
          // Rectilinear and FTheta starting guesses invert only the projection term, ignoring
          // distortion and tilt; Newton steps then correct the residual.
          m = r / angularMagnification;
          break;
        case LensType.FTheta:
          u = r.Direction;
          double ap = r.Magnitude;
          // Below one machine epsilon the direction is undefined, so the guess falls back to the
          // origin.
          if (ap <= 2.220446049250313e-16)
            m = BiVector3D.Zero;
          else
            m = System.Math.Tan(ap / angularMagnification) * u;
          break;
        default:
          throw new System.InvalidOperationException("The lens type is undefined.");
      }

      // The square root of machine epsilon, about 1.5e-8, is the usual relative step for central
      // differences and also serves as the relative convergence bound.
      double step = System.Math.Sqrt( 2.220446049250313e-16 );
      double tolerance = step * m.Magnitude;
      double[,] g;
      BiVector3D f;

      int counter = 0;
      do
      {
        f = ( imageAngle - ExitAngle( m ) );
        g = CalculateFunctionSlopes( m, step );
        // Only X and Y are solved; Z is forced to 0 because the exit angle's Z carries no meaning.
        f = new BiVector3D( g[0, 0] * f.X + g[0, 1] * f.Y, g[1, 0] * f.X + g[1, 1] * f.Y, 0 );

        m += f;

        if ( f.Magnitude < tolerance )
          break;

        counter++;
      }
      while (counter < 25);

      return m;
    }

    /// <summary>
    /// Inverse of the central difference Jacobian of the exit angle.
    /// </summary>
    /// <param name="imageAngle">Central position in which for slopes are approximated.</param>
    /// <param name="delta">Relative step from the central position.  Also establishes a search scale.</param>
    /// <qword>slope</qword>
    private double[,] CalculateFunctionSlopes(BiVector3D imageAngle, double delta)
    {
      // The step is relative to the current angle, so at an angle of 0.1 the offset is about
      // 1.5e-9; a zero angle gives a zero step and an infinite scale factor.
      double n = imageAngle.Magnitude * delta;
      BiVector3D mx = new BiVector3D(n, 0, 0);
      BiVector3D my = new BiVector3D(0, n, 0);

      BiVector3D x = new BiVector3D(ExitAngle(imageAngle + mx) - ExitAngle(imageAngle - mx));
      BiVector3D y = new BiVector3D(ExitAngle(imageAngle + my) - ExitAngle(imageAngle - my));
      double p = 1.0 / (2.0 * n);
      BiVector3D px = p * x;
      BiVector3D py = p * y;
      // Rows hold the derivative with respect to X then Y, so the layout is the transpose of the
      // usual Jacobian, and the adjugate below inverts it consistently.
      double[,] d = new double[2, 2] { { px.X, px.Y }, { py.X, py.Y } };
      double det = d[0, 0] * d[1, 1] - d[0, 1] * d[1, 0];
      double id = 1.0 / det;
      if (Math.Abs(det) > double.MinValue)
      {
        return new double[2, 2]
        { 
          { d[1, 1] * id, -d[0, 1] * id },
          { -d[1, 0] * id, d[0, 0] * id }
        };
      }

      // A singular slope matrix yields NaN entries, which propagate into the estimate rather than
      // throwing.
      return new double[,] { { Double.NaN, Double.NaN }, { Double.NaN, Double.NaN } };
    }

    public override bool Equals(object obj)
    {
      OpticLens other  = obj as OpticLens;
      if ( other != null )
      {
        if ( !this.decenteringAngle.Equals( other.decenteringAngle ) )
          return false;

        if ( this.lensDistortion.Length != other.lensDistortion.Length )
          return false;

        // Parameters are compared for exact equality, so values differing by rounding make the
        // lenses unequal.
        for ( int i = 0; i < this.lensDistortion.Length; i++ )
        {
          if ( this.lensDistortion[i] != other.LensDistortion[i] )
            return false;
        }

        if ( this.lensFunction != other.lensFunction )
          return false;

        if ( this.angularMagnification != other.angularMagnification )
          return false;

        return true;
      }

      return false;
    }

    public override int GetHashCode()
    {
      return angularMagnification.GetHashCode() 
        + decenteringAngle.GetHashCode() 
        + lensDistortion.Aggregate( 17, ( hash, value ) => unchecked( hash * 31 + value.GetHashCode() ) ) 
        + lensFunction.GetHashCode();
    }
  }
}
