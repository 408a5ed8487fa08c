using System.Linq;
using Brimeto.Geodetic.Math;
using System;

namespace Brimeto.Vce.Geometry
{
    public interface IVector3D
    {
        double X
        {
            get;
        }

        double Y
        {
            get;
        }

        double Z
        {
            get;
        }
    }

    /// <summary>
    /// This is a mutable value type, so copies passed by value do not share updates. NaN in any
    /// component marks the vector as invalid.
    /// </summary>
    public struct Vector3D : IVector3D
    {
        #region Members

        public double f;
        public double g;
        public double h;

        /// <summary>
        /// Perofmrs a right-handed cross product operation
        /// </summary>
        /// <param name="vector1">Left-side vector in cross product</param>
        /// <param name="vector2">Right-side vector in cross product</param>
        /// <returns>Vector perpendicular to <paramref name="vector1"/> and <paramref name="vector2"/> with a magnitude equal to the product of calling Magnitude() on the two vectors and the sine of their included angle</returns>
        public static Vector3D CrossProduct(
            ref Vector3D vector1,
            ref Vector3D vector2)
        {
            // This is right-handed. For example, (1,0,0) x (0,1,0) = (0,0,1).
            return new Vector3D(
                (vector1.g * vector2.h) - (vector1.h * vector2.g),
                (vector1.h * vector2.f) - (vector1.f * vector2.h),
                (vector1.f * vector2.g) - (vector1.g * vector2.f));
        }

        /// <summary>
        /// Performs dot product / inner product operation
        /// </summary>
        /// <param name="vector1">Left-side vector in dot product</param>
        /// <param name="vector2">Right-side vector in dot product</param>
        /// <returns>Scalar equal to the product of calling Magnitude() on the two vectors and the cosine of their included angle</returns>
        public static double DotProduct(
            ref Vector3D vector1,
            ref Vector3D vector2)
        {
            return (vector1.f * vector2.f) + (vector1.g * vector2.g) + (vector1.h * vector2.h);
        }

        #endregion // Members

        #region Properties

        /// <summary>
        /// Whether the vector is 3D
        /// </summary>
        public bool Is3D
        {
            // This is true only when none of the three components is NaN. Infinities still count
            // as 3D.
            get
            {
                return !(double.IsNaN(this.f)
                    || double.IsNaN(this.g)
                    || double.IsNaN(this.h));
            }
        }

        public Brimeto.Geodetic.Math.Vector Vector
        {
            get
            {
                return new Geodetic.Math.Vector(new double[] { this.f, this.g, this.h });
            }
        }

        #endregion // Properties

        #region Operators
        public static Vector3D operator -(Vector3D vector)
        {
            return new Vector3D(
                -vector.f,
                -vector.g,
                -vector.h);
        }

        /// <summary>
        /// Performs subtraction operation on two <see cref="Vector3D"/> objects
        /// </summary>
        /// <param name="lhs">Left-side vector in subtraction operation</param>
        /// <param name="rhs">Right-side vector in subtraction operation</param>
        /// <returns>The <see cref="Vector3D"/> difference of vectors in vector space</returns>
        public static Vector3D operator -(Vector3D lhs, Vector3D rhs)
        {
            return new Vector3D(
                (lhs.f - rhs.f),
                (lhs.g - rhs.g),
                (lhs.h - rhs.h));
        }

        /// <summary>
        /// Performs addition operation on two <see cref="Vector3D"/> objects
        /// </summary>
        /// <param name="lhs">Left-side vector in addition operation</param>
        /// <param name="rhs">Right-sid vector in addition operation</param>
        /// <returns>The <see cref="Vector3D"/> sum of vectors in vector space</returns>
        public static Vector3D operator +(Vector3D lhs, Vector3D rhs)
        {
            return new Vector3D(
                (lhs.f + rhs.f),
                (lhs.g + rhs.g),
                (lhs.h + rhs.h));
        }

        public static double operator *(Vector3D lhs, Vector3D rhs)
        {
            // If either operand has no NaN component, the full three-term dot product is used.
            // Only when both contain a NaN does the result drop the h terms.
            if (lhs.Is3D || rhs.Is3D)
            {
                return DotProduct(ref lhs, ref rhs);
            }

            return lhs.f * rhs.f + lhs.g * rhs.g;
        }

        public static Vector3D operator ^(Vector3D lhs, Vector3D rhs)
        {
            return CrossProduct(ref lhs, ref rhs);
        }

        /// <summary>
        /// Performs outer product operation on the two vectors.
        /// The returned object is a <see cref="Matrix" />
        /// </summary>
        /// <param name="lhs">First vector in product</param>
        /// <param name="rhs">Second vector in product</param>
        /// <returns><see cref="Matrix" /> object formed with the outer product operation.</returns>
        public static Geodetic.Math.Matrix operator %(
            Vector3D lhs,
            Vector3D rhs)
        {
            return lhs.Vector % rhs.Vector;
        }

        public static Vector3D operator *(double lhs, Vector3D rhs)
        {
            return new Vector3D(lhs * rhs.f, lhs * rhs.g, lhs * rhs.h);
        }

        public static Vector3D operator *(Vector3D lhs, double rhs)
        {
            return new Vector3D(lhs.f * rhs, lhs.g * rhs, lhs.h * rhs);
        }

        public static Vector3D operator /(Vector3D vector, double scalar)
        {
            // Multiplying by the reciprocal saves two divisions. A scalar of 0 gives infinities,
            // or NaN for zero components, rather than throwing.
            double invScalar = 1 / scalar;
            return new Vector3D(
                vector.f * invScalar,
                vector.g * invScalar,
                vector.h * invScalar);
        }

        public static Spinor3D operator &(
            Vector3D lhs,
            Vector3D rhs)
        {
            // OuterProduct(rhs, lhs) equals lhs x rhs, so the spinor's bivector part follows the
            // right-handed cross product of lhs then rhs.
            return new Spinor3D(lhs * rhs, Vector3D.OuterProduct(rhs, lhs));
        }

        public static SpinorDual3D operator &(
            Vector3D lhs,
            BiVector3D rhs)
        {
            return new SpinorDual3D(
                Vector3D.OuterProduct(lhs, rhs),
                Vector3D.InnerProduct(lhs, rhs));
        }

        /// <summary>
        /// The result's vector part is lhs scaled by the spinor scalar plus the outer-product
        /// components. Its trivector part is the inner product.
        /// </summary>
        public static SpinorDual3D operator &(
            Vector3D lhs,
            Spinor3D rhs)
        {
            double[] outer = Vector3D.OuterProduct(lhs, rhs);
            return new SpinorDual3D(
                (lhs.f * rhs.scalar) + outer[0],
                (lhs.g * rhs.scalar) + outer[1],
                (lhs.h * rhs.scalar) + outer[2],
                Vector3D.InnerProduct(lhs, rhs));
        }

        public Vector3D(
            double f,
            double g,
            double h)
        {
            this.f = f;
            this.g = g;
            this.h = h;
        }

        /// <summary>
        /// The array needs at least three elements. Extra elements are ignored.
        /// </summary>
        public Vector3D(
            double[] values)
            : this(values[0], values[1], values[2])
        {
        }

        #endregion // Operators

        #region IVector3D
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
        #endregion // IVector3D

        #region Properties

        /// <summary>
        /// Checks if the vector is valid (non-NaN and 3D)
        /// </summary>
        /// <returns>True if the vector is valid, false otherwise</returns>
        public bool IsValid
        {
            get
            {
                return Valid(this);
            }
        }

        /// <summary>
        /// Norm of the vector
        /// </summary>
        public double Magnitude
        {
            get
            {
                return GetMagnitude(this);
            }
        }

        /// <summary>
        /// Returns a vector in the same inertial direction as this vector, but with magnitude equal to 1
        /// </summary>
        public Vector3D Direction
        {
            get
            {
                // For a zero or NaN vector, GetDirection returns all NaN, so the result is equal
                // in value to Invalid.
                return new Vector3D(
                    GetDirection(this));
            }
        }

        /// <summary>
        /// Returns a bivector perpendicular to this vector, and sharing the same x-, y-, and z-components
        /// </summary>
        public BiVector3D Dual
        {
            get
            {
                return new BiVector3D(this.f, this.g, this.h);
            }
        }

        #endregion // Properties

        #region Overrides

        public override bool Equals(object comparison)
        {
            if (!(comparison is Vector3D))
            {
                return false;
            }

            return Vector3D.Equals(this, (IVector3D)comparison);
        }

        public override int GetHashCode()
        {
            // The fields are summed into the hash, so vectors that differ only by a permutation of
            // their components share a hash.
            return base.GetHashCode() + f.GetHashCode() + g.GetHashCode() + h.GetHashCode();
        }

        #endregion // Overrides

        #region Geometry

        /// <summary>
        /// Returns the angle from vector 1 into vector 2
        /// </summary>
        /// <param name="fromVec">Vector originating rotation</param>
        /// <param name="intoVec">Vector defining rotation</param>
        /// <returns>The angle between the two vectors</returns>
        public static BiVector3D AngleBetween(
            Vector3D fromVec,
            Vector3D intoVec)
        {
            // Both inputs are normalised first, so cosAngle and sinAngle are the cosine and sine
            // of the included angle, independent of length.
            Vector3D fromDirection = fromVec.Direction;
            Vector3D intoDirection = intoVec.Direction;
            double cosAngle = fromDirection * intoDirection;
            Vector3D cross = fromDirection ^ intoDirection;
            double sinAngle = cross.Magnitude;

            // The zero bivector is returned only when the directions coincide: sine near 0 and
            // cosine positive. Opposite directions, with a negative cosine, take a plane containing
            // fromVec and a coordinate axis, then fall through to Atan2 and give about pi.
            if (Math.Abs(sinAngle) < double.Epsilon)
            {
                if (cosAngle > 0.0)
                {
                    return BiVector3D.Zero;
                }

                Vector3D axis = Math.Abs(fromDirection.f) <= Math.Abs(fromDirection.g)
                    ? new Vector3D(1, 0, 0)
                    : new Vector3D(0, 1, 0);
                cross = fromDirection ^ axis;
            }

            // Atan2 keeps precision near 0 and pi, where an acos of cosAngle alone would lose it.
            // sinAngle is never negative, so the angle lies in [0, pi].
            double angle = Math.Atan2(sinAngle, cosAngle);
            BiVector3D plane = cross.Dual;
            BiVector3D rotationPlane = plane.Direction;
            // The magnitude is the angle in radians, and the direction is the unit plane dual to
            // fromVec x intoVec, or to the chosen perpendicular when the directions are opposite.
            return angle * rotationPlane;
        }

        #endregion // Geometry

        #region ToString

        public override string ToString()
        {
            return string.Format("Vector:{0}, {1}, {2}", this.f, this.g, this.h);
        }

        #endregion // ToString

        #region Statics

        public static Vector3D Zero
        {
            get
            {
                return new Vector3D(0, 0, 0);
            }
        }

        public static Vector3D Invalid
        {
            get
            {
                return new Vector3D(double.NaN, double.NaN, double.NaN);
            }
        }

        /// <summary>
        /// Checks to see if the vector is valid (3D and no NaN's)
        /// </summary>
        /// <param name="vector">Vector in question</param>
        /// <returns>True if the vector is valid, false otherwise</returns>
        public static bool Valid(IVector3D vector)
        {
            // The unchecked block has no effect on double operations. The result depends only on
            // the NaN tests.
            unchecked
            {
                return !(double.IsNaN(vector.X)
                    || double.IsNaN(vector.Y)
                    || double.IsNaN(vector.Z));
            }
        }

        /// <summary>
        /// Checks to see if the two vectors are equal
        /// </summary>
        /// <param name="vec1">Vector in question</param>
        /// <param name="vec2">Other vector in question</param>
        /// <returns>True if the two vectors are equal, false otherwise.</returns>
        public static bool Equals(IVector3D vec1, IVector3D vec2)
        {
            // All three components must match within DoubleComparer's tolerance. The comparison
            // stops at the first mismatch.
            return DoubleComparer.Equals(vec1.X, vec2.X)
                && DoubleComparer.Equals(vec1.Y, vec2.Y)
                && DoubleComparer.Equals(vec1.Z, vec2.Z);
        }

        /// <summary>
        /// Computes the inner product of the two provided vectors
        /// </summary>
        /// <param name="vector1">Left-side vector in inner product</param>
        /// <param name="vector2">Right-side vector in inner product</param>
        /// <returns>The scalar value of the inner product</returns>
        public static double InnerProduct(
            IVector3D vector1,
            IVector3D vector2)
        {
            return (vector1.X * vector2.X) + (vector1.Y * vector2.Y) + (vector1.Z * vector2.Z);
        }

        /// <summary>
        /// Computes the outer product of the two provided vectors, returning the value of the x-, y-, and z-components of the bivector dual of the bivector
        /// resulting from the outer product operation
        /// </summary>
        /// <param name="vector1">Left-side vector in outer product</param>
        /// <param name="vector2">Right-side vector in outer product</param>
        /// <returns>An array representing the x-, y-, and z-components of the bivector dual of the bivector resulting from the outer product operation</returns>
        public static double[] OuterProduct(
            IVector3D vector1,
            IVector3D vector2)
        {
            // The components are those of vector2 x vector1. For example, X=(1,0,0) and Y=(0,1,0)
            // give (0,0,-1).
            return new double[]
            {
                (vector1.Z * vector2.Y) - (vector1.Y * vector2.Z),
                (vector1.X * vector2.Z) - (vector1.Z * vector2.X),
                (vector1.Y * vector2.X) - (vector1.X * vector2.Y)
            };
        }

        /// <summary>
        /// Computes the Euclidean norm of the provided vector
        /// </summary>
        /// <param name="vector">Vector whos Euclidean norm is to be returned</param>
        /// <returns>The Euclidean norm of the provided vector</returns>
        public static double GetMagnitude(IVector3D vector)
        {
            // This is the square root of the sum of squares. For (3,4,0) it gives 5. Any NaN
            // component makes the result NaN.
            return Math.Sqrt(Vector3D.InnerProduct(vector, vector));
        }

        /// <summary>
        /// Computes the unit vector co-incident with <paramref name="vector"/>
        /// </summary>
        /// <param name="vector">Vector for which the unit vector is returned</param>
        /// <returns>The unit vector co-incident with the provided vector in x-, y-, and z-coordinates</returns>
        public static double[] GetDirection(IVector3D vector)
        {
            double magnitude = GetMagnitude(vector);
            // A NaN magnitude, or one at or below double.Epsilon, cannot be inverted meaningfully.
            // Both cases fall through to the all-NaN result.
            if (!double.IsNaN(magnitude))
            {
                if (magnitude > double.Epsilon)
                {
                    // For (3,4,0), invMagnitude is 0.2, giving (0.6,0.8,0).
                    double invMagnitude = 1 / magnitude;
                    return new double[]
                    {
                        invMagnitude * vector.X,
                        invMagnitude * vector.Y,
                        invMagnitude * vector.Z
                    };
                }
            }

            return new double[]
            {
                double.NaN,
                double.NaN,
                double.NaN
            };
        }

        #endregion // Statics
    }
}
