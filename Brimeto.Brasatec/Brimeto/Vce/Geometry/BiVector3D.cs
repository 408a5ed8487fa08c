using System;

namespace Brimeto.Vce.Geometry
{
  /// <summary>
  /// Bivector of the geometry algebra of a 3 dimensional cartesian euclidean vector space, held by the
  /// components of its dual vector. Its magnitude is an angle in radians and its direction the plane of rotation.
  /// </summary>
  public struct BiVector3D : IVector3D
  {
    /// <summary>
    /// Components of the dual vector; public like those of Vector3D and Spinor3D.
    /// </summary>
    public double f, g, h;

    #region Constructors
    public BiVector3D( double f, double g, double h )
    {
      this.f = f;
      this.g = g;
      this.h = h;
    }

    public BiVector3D( BiVector3D biVector ) : this( biVector.f, biVector.g, biVector.h ) { }
    #endregion//Constructors

    public static BiVector3D Zero
    {
      get { return new BiVector3D( 0, 0, 0 ); }
    }

    public static BiVector3D Invalid
    {
      get { return new BiVector3D( double.NaN, double.NaN, double.NaN ); }
    }

    public bool IsValid
    {
      get { return Vector3D.Valid( this ); }
    }

    public double Magnitude
    {
      get { return Vector3D.GetMagnitude( this ); }
    }

    /// <summary>
    /// The unit bivector of the same plane; all NaN for a zero or invalid bivector.
    /// </summary>
    public BiVector3D Direction
    {
      get
      {
        double[] direction = Vector3D.GetDirection( this );
        return new BiVector3D( direction[0], direction[1], direction[2] );
      }
    }

    public BiVector3D Clone()
    {
      return new BiVector3D( this );
    }

    /// <summary>
    /// Components are compared with DoubleComparer, like Vector3D.
    /// </summary>
    public override bool Equals( object comparison )
    {
      if ( !( comparison is BiVector3D ) )
        return false;

      return Vector3D.Equals( this, (IVector3D)comparison );
    }

    public override int GetHashCode()
    {
      return base.GetHashCode() + f.GetHashCode() + g.GetHashCode() + h.GetHashCode();
    }

    public override string ToString()
    {
      return String.Format( "BiVector:{0}, {1}, {2}", f, g, h );
    }

    #region Operators
    public static BiVector3D operator *( double lhs, BiVector3D rhs )
    {
      return new BiVector3D( lhs * rhs.f, lhs * rhs.g, lhs * rhs.h );
    }

    public static BiVector3D operator *( BiVector3D lhs, double rhs )
    {
      return new BiVector3D( lhs.f * rhs, lhs.g * rhs, lhs.h * rhs );
    }

    public static BiVector3D operator /( BiVector3D lhs, double rhs )
    {
      return new BiVector3D( lhs.f / rhs, lhs.g / rhs, lhs.h / rhs );
    }

    /// <summary>
    /// Inner product: a bivector squares to minus its squared length, e.g. (0,0,3) * (0,0,3) = -9.
    /// </summary>
    public static double operator *( BiVector3D lhs, BiVector3D rhs )
    {
      return -Vector3D.InnerProduct( lhs, rhs );
    }

    /// <summary>
    /// Geometric product: the scalar part is the inner product and the bivector part the dual of
    /// rhs x lhs, in step with the Spinor3D and Vector3D products.
    /// </summary>
    public static Spinor3D operator &( BiVector3D lhs, BiVector3D rhs )
    {
      return new Spinor3D( lhs * rhs, Vector3D.OuterProduct( lhs, rhs ) );
    }

    public static BiVector3D operator +( BiVector3D lhs, BiVector3D rhs )
    {
      return new BiVector3D( lhs.f + rhs.f, lhs.g + rhs.g, lhs.h + rhs.h );
    }

    public static BiVector3D operator -( BiVector3D lhs, BiVector3D rhs )
    {
      return new BiVector3D( lhs.f - rhs.f, lhs.g - rhs.g, lhs.h - rhs.h );
    }

    public static BiVector3D operator -( BiVector3D rhs )
    {
      return new BiVector3D( -rhs.f, -rhs.g, -rhs.h );
    }
    #endregion//Operators

    #region IVector3D
    public double X
    {
      get { return f; }
    }

    public double Y
    {
      get { return g; }
    }

    public double Z
    {
      get { return h; }
    }
    #endregion//IVector3D
  }
}
