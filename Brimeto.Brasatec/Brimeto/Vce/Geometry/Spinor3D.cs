using System;

namespace Brimeto.Vce.Geometry
{
  /// <summary>
  /// Spinor with respect to the even geometry algebra of a 3 dimensional cartesian euclidean vector space.
  /// </summary>
  /// <qword>rotor</qword>
  public partial struct Spinor3D : IVector3D
  {
    /// <summary>
    /// Components are the scalar and the three bivector parts; the public fields allow direct
    /// mutation because this is a struct.
    /// </summary>
    public double scalar, f, g, h;

    #region Constructors
    public Spinor3D( double scalar, double f, double g, double h )
    {
      this.scalar = scalar;
      this.f = f;
      this.g = g;
      this.h = h;
    }
    public Spinor3D( Spinor3D spinor ) : this( spinor.scalar, spinor.f, spinor.g, spinor.h ) { }
    public Spinor3D( double scalar, double[] values ) : this( scalar, values[0], values[1], values[2] ) { }
    /// <summary>
    /// Builds the rotor for a rotation by the bivector's angle, halving it because a rotor applies
    /// the half angle from both sides.
    /// </summary>
    public Spinor3D( BiVector3D biVector ) : this( Exponential( 0.5 * biVector ) ) { }
    public Spinor3D( double scalar, BiVector3D biVector ) : this( scalar, biVector.f, biVector.g, biVector.h ) { }
    #endregion//Constructors

    public double Scalar { get { return scalar; } set { scalar = value; } }

    public BiVector3D BiVector
    {
      get { return new BiVector3D( this.f, this.g, this.h ); }
    }

    public bool IsValid
    {
      get { return !double.IsNaN( scalar ) && Vector3D.Valid( this ); }
    }

    public Spinor3D Reverse
    {
      get { return new Spinor3D( this.scalar, -f, -g, -h ); }
    }

    /// <summary>
    /// Note this calculation takes into account the direction of rotation.
    /// References: 
    /// http://moscowsolutions.com/RealWeb/C%20++%20and%20mathematics/CG-FAQ-2.0-Last-Revised-7-Dec-2004/graphics.stanford.edu_-eberly_negrein_GraphicsFAQ-2.0.html
    /// http://www.cg.info.hiroshima-cu.ac.jp/~miyazaki/knowledge/teche23.html
    /// </summary>
    /// <returns>Counter-clockwise rotation matrix within the cartesian coordinate system.</returns>
    public double[,] MatrixCCW
    {
      // The reverse of a unit rotor is its inverse, so its clockwise matrix is this rotor's
      // counter-clockwise one.
      get { return this.Reverse.MatrixCW; }
    }

    /// <summary>
    /// Note this calculation takes into account the direction of rotation.
    /// So for clockwise rotation transform, use vectorV * this.MatrixCW, (here vectorV is calculated as a row vector).
    /// An invalid spinor yields the identity matrix.
    /// References: 
    /// http://moscowsolutions.com/RealWeb/C%20++%20and%20mathematics/CG-FAQ-2.0-Last-Revised-7-Dec-2004/graphics.stanford.edu_-eberly_negrein_GraphicsFAQ-2.0.html
    /// http://www.cg.info.hiroshima-cu.ac.jp/~miyazaki/knowledge/teche23.html
    /// </summary>
    /// <qref>inverse</qref>
    /// <returns>Clockwise rotation matrix harmonically constructed about the exponential 
    /// characteristic of the rotor 
    /// given an observer-object-based rotation relationship in a cartesian coordinate system.
    ///</returns>
    /// <qref>matrix as rotation</qref>
    public double[,] MatrixCW
    {
      get
      {
        // Invalid spinors yield identity rather than NaN so callers transforming points leave them
        // unchanged.
        if ( !this.IsValid )
          return new double[3, 3] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };

        // Squared-norm terms assume a unit rotor; a non-unit spinor also scales the result by its
        // squared magnitude, e.g. magnitude 2 scales by 4.
        double a2 = this.scalar * this.scalar;
        double x2 = this.f * this.f;
        double y2 = this.g * this.g;
        double z2 = this.h * this.h;
        double xy = this.f * this.g;
        double yw = this.g * this.h;
        double zw = this.f * this.h;
        double xw = this.scalar * this.f;
        double zx = this.scalar * this.g;
        double wy = this.scalar * this.h;

        double[,] data = new double[3, 3];
        data[0, 0] = a2 + x2 - y2 - z2;
        data[0, 1] = 2 * (xy + wy);
        data[0, 2] = 2 * (zw - zx);
        data[1, 0] = 2 * (xy - wy);
        data[1, 1] = a2 - x2 + y2 - z2;
        data[1, 2] = 2 * (yw + xw);
        data[2, 0] = 2 * (zw + zx);
        data[2, 1] = 2 * (yw - xw);
        data[2, 2] = a2 - x2 - y2 + z2;
        return data;
      }
    }

    public override int GetHashCode()
    {
      return base.GetHashCode() + scalar.GetHashCode() + f.GetHashCode() + g.GetHashCode() + h.GetHashCode();
    }

    /// <summary>
    /// 
    /// Reference: http://www.engineeringtoolbox.com/rotating-quaternions-d_1830.html
    /// </summary>
    /// <qword>rotation</qword>
    public double Magnitude
    {
      get
      {
        return System.Math.Sqrt((this.scalar * this.scalar) + Vector3D.InnerProduct(this, this));
      }
    }
    
    public BiVector3D GetAngle()
    {
      // The logarithm holds half the rotation, so doubling gives the full rotation angle as a
      // bivector.
      return 2 * this.Logarithm().BiVector;
    }

    /// <summary>
    /// Spinor based on the Tayler series of e^theta associated with an orthogonal bivector weighted by the magnitude.
    /// http://math.ucsb.edu/~pearson/introduction/node21.html.
    /// </summary>
    public static Spinor3D Exponential(BiVector3D biVector)
    {
      double m = biVector.Magnitude;
      double mag = m;
      // Below the smallest normal double the direction is undefined, so the identity rotor is
      // returned; cos(0) = 1 and sin(m)/m tends to 1 anyway.
      if (mag < 2.2250738e-308)
        return new Spinor3D(1.0, BiVector3D.Zero);
      else
        return new Spinor3D(System.Math.Cos(mag), 1 / mag * System.Math.Sin(mag) * biVector);
    }

    /// <summary>
    /// Reference.  
    /// http://cs.caltech.edu/courses/cs171/quatut.pdf
    /// </summary>
    public Spinor3D Logarithm()
    {
      BiVector3D biVector = BiVector;

      // A bivector squares to minus its squared length, so negating before the root yields the
      // magnitude; for (0,0,3) this gives 3.
      double mag = System.Math.Sqrt(-biVector * biVector);

      // With no bivector part a non-negative scalar is treated as the identity, while a negative
      // one is a half-turn about an undefined axis and is reported as invalid.
      if (mag < 2.2250738e-15)
      {
        if (!(Scalar < 0))
          return new Spinor3D(1, BiVector3D.Zero);
        else
          return new Spinor3D(double.NaN, BiVector3D.Invalid);
      }
      else
      {
        // This method is less computationally intense because the trinomial sum is replaced with arc tangent.
        double angle = System.Math.Atan2(mag, Scalar);
        // The scalar part is the log of the full magnitude, so a unit rotor gives a pure bivector
        // logarithm.
        return new Spinor3D(System.Math.Log(Magnitude), biVector * (angle / mag));
      }
    }

    /// <summary>
    /// Rotates the vector counter-clockwise; an invalid spinor leaves it unchanged.
    /// </summary>
    /// <param name="vector"></param>
    /// <qref>lookat</qref>
    /// <qref>projection</qref>
    public Vector3D RotateCCW(Vector3D vector)
    {
      if (IsValid)
        return ( this.Reverse & vector & this ).Vector;
      return vector;
    }


    #region Operators
    public static Spinor3D operator *(Spinor3D lhs, double rhs)
    {
      return new Spinor3D(lhs.scalar * rhs, lhs.BiVector * rhs);
    }

    public static Spinor3D operator *( double lhs, Spinor3D rhs )
    {
      return new Spinor3D( rhs.scalar * lhs, rhs.BiVector * lhs );
    }

    public static SpinorDual3D operator & ( Spinor3D lhs, Vector3D rhs )
    {
      double[] pointBivector = Vector3D.OuterProduct( lhs, rhs );
      return new SpinorDual3D( lhs.Scalar * rhs.f + pointBivector[0],
        lhs.Scalar * rhs.g + pointBivector[1],
        lhs.Scalar * rhs.h + pointBivector[2],
        Vector3D.InnerProduct( lhs, rhs ) );
    }

    public static Spinor3D operator & ( Spinor3D lhs, BiVector3D rhs )
    {
      double[] geometricProducts = Vector3D.OuterProduct( lhs, rhs );
      // A bivector times a bivector has a negative inner part, hence the minus sign on the scalar.
      return new Spinor3D( -Vector3D.InnerProduct( lhs, rhs ),
        lhs.Scalar * rhs.f + geometricProducts[0],
        lhs.Scalar * rhs.g + geometricProducts[1],
        lhs.Scalar * rhs.h + geometricProducts[2] );
    }

    public static Spinor3D operator &(Spinor3D lhs, Spinor3D rhs)
    {
      double[] geometricProductValues = Vector3D.OuterProduct(lhs, rhs);
      return new Spinor3D(lhs.Scalar * rhs.Scalar - Vector3D.InnerProduct(lhs, rhs),
        lhs.Scalar * rhs.f + lhs.f * rhs.Scalar + geometricProductValues[0],
        lhs.Scalar * rhs.g + lhs.g * rhs.Scalar + geometricProductValues[1],
        lhs.Scalar * rhs.h + lhs.h * rhs.Scalar + geometricProductValues[2]);
    }

    public static SpinorDual3D operator &(Spinor3D lhs, SpinorDual3D rhs)
    {
      double[] geometricProductValues = Vector3D.OuterProduct(lhs, rhs);
      return new SpinorDual3D(lhs.Scalar * rhs.f - lhs.f * rhs.TriVector + geometricProductValues[0],
        lhs.Scalar * rhs.g - lhs.g * rhs.TriVector + geometricProductValues[1],
        lhs.Scalar * rhs.h - lhs.h * rhs.TriVector + geometricProductValues[2],
        lhs.Scalar * rhs.TriVector + Vector3D.InnerProduct(lhs, rhs));
    }

    public static Spinor3D operator +(Spinor3D lhs, Spinor3D rhs)
    {
      return new Spinor3D(lhs.Scalar + rhs.Scalar, lhs.f + rhs.f, lhs.g + rhs.g, lhs.h + rhs.h);
    }

    public static Spinor3D operator -(Spinor3D lhs, Spinor3D rhs)
    {
      return new Spinor3D(lhs.Scalar - rhs.Scalar, lhs.f - rhs.f, lhs.g - rhs.g, lhs.h - rhs.h);
    }

    public static Spinor3D operator -(Spinor3D rhs)
    {
      return new Spinor3D(-rhs.scalar, -rhs.f, -rhs.g, -rhs.h);
    }

    public override string ToString()
    {
      return String.Format("Scalar:{0} {1}", scalar, BiVector.ToString());
    }
    #endregion//Operators

    #region IVector3D
    public double X
    {
      get { return f; }
      private set { f = value; }
    }

    public double Y
    {
      get { return g; }
      private set { g = value; }
    }

    public double Z
    {
      get { return h; }
      private set { h = value; }
    }
    #endregion//IVector3D
  }
}
