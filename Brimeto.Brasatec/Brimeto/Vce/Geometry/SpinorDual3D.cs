/*
 * Holds three vector components and one trivector component, and exposes f, g and h as X, Y and Z
 * so it can be passed anywhere an IVector3D is read. Equality checks the vector part with
 * Vector3D.Equals and the trivector with DoubleComparer. The & operator with a Spinor3D builds its
 * result from Vector3D.OuterProduct and Vector3D.InnerProduct.
 */
using System;
using Brimeto.Geodetic.Math;

namespace Brimeto.Vce.Geometry
{
    public class SpinorDual3D : IVector3D
    {
        public double f;
        public double g;
        public double h;
        public double triVector;

        public SpinorDual3D(
            double f,
            double g,
            double h,
            double triVector)
        {
            this.f = f;
            this.g = g;
            this.h = h;
            this.triVector = triVector;
        }

        /// <summary>
        /// Reads only values[0] to values[2]. An array shorter than three throws
        /// IndexOutOfRangeException, and any extra elements are ignored.
        /// </summary>
        public SpinorDual3D(
            double[] values,
            double triVector)
            : this(values[0], values[1], values[2], triVector)
        {
        }

        public double TriVector { get { return this.triVector; } }

        /// <summary>
        /// Builds a new Vector3D struct from f, g and h, so changing the returned value does not
        /// change this object.
        /// </summary>
        public Brimeto.Vce.Geometry.Vector3D Vector { get { return new Vector3D(this.f, this.g, this.h); } }

        public override bool Equals(object comparison)
        {
            var other = comparison as SpinorDual3D;

            if (other == null)
            {
                return false;
            }

            if (!Vector3D.Equals((IVector3D)this, (IVector3D)comparison))
            {
                return false;
            }

            return DoubleComparer.Equals(this.triVector, ((SpinorDual3D)comparison).triVector);
        }

        public override int GetHashCode()
        {
            return this.f.GetHashCode()
                + this.g.GetHashCode()
                + this.h.GetHashCode()
                + this.triVector.GetHashCode();
        }

        public static SpinorDual3D operator &(
            SpinorDual3D lhs,
            Spinor3D rhs)
        {
            // OuterProduct returns the components of rhs × lhs. For example, with lhs vector
            // (1,0,0) and trivector 0, and rhs vector (0,1,0) with scalar 2, outer is (0,0,-1).
            // The result is then vector (2,0,-1) with trivector 0·2 + 0 = 0.
            double[] outer = Vector3D.OuterProduct(lhs, rhs);
            return new SpinorDual3D(
                (lhs.f * rhs.Scalar) - (lhs.TriVector * rhs.f) + outer[0],
                (lhs.g * rhs.Scalar) - (lhs.TriVector * rhs.g) + outer[1],
                (lhs.h * rhs.Scalar) - (lhs.TriVector * rhs.h) + outer[2],
                (lhs.TriVector * rhs.Scalar) + Vector3D.InnerProduct(lhs, rhs));
        }

        public override string ToString()
        {
            return string.Format("{0}, TriVector:{1}", this.Vector, this.TriVector);
        }

        public double X
        {
            get { return this.f; }
        }

        public double Y
        {
            get { return this.g; }
        }

        public double Z
        {
            get { return this.h; }
        }
    }
}
