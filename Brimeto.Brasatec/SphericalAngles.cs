using System;

namespace Brimeto.Brasatec
{
    /// <summary>
    /// A direction given by a horizontal and a vertical angle, in radians, for example the idle
    /// angles of a total station. Values are immutable.
    /// </summary>
    public class SphericalAngles : IComparable<SphericalAngles>
    {
        /// <summary>
        /// The value that holds no direction: both angles are NaN.
        /// </summary>
        public static readonly SphericalAngles Empty = new SphericalAngles(double.NaN, double.NaN);

        /// <summary>
        /// Initializes a new instance of the <see cref="SphericalAngles"/> class.
        /// </summary>
        /// <param name="horizontalAngle">The horizontal angle in radians.</param>
        /// <param name="verticalAngle">The vertical angle in radians.</param>
        public SphericalAngles(double horizontalAngle, double verticalAngle)
        {
            this.HorizontalAngle = horizontalAngle;
            this.VerticalAngle = verticalAngle;
        }

        /// <summary>
        /// Gets the horizontal angle in radians.
        /// </summary>
        public double HorizontalAngle { get; }

        /// <summary>
        /// Gets the vertical angle in radians.
        /// </summary>
        public double VerticalAngle { get; }

        /// <summary>
        /// Returns the angles shifted by the given offsets.
        /// </summary>
        /// <param name="angles">The angles to shift.</param>
        /// <param name="horizontalOffset">Added to the horizontal angle, in radians.</param>
        /// <param name="verticalOffset">Added to the vertical angle, in radians.</param>
        public static SphericalAngles Add(SphericalAngles angles, double horizontalOffset, double verticalOffset)
        {
            return new SphericalAngles(angles.HorizontalAngle + horizontalOffset, angles.VerticalAngle + verticalOffset);
        }

        /// <summary>
        /// Checks whether a vertical angle lies in the face 1 range or in the face 2 range (bounds
        /// included).
        /// </summary>
        /// <param name="verticalAngle">The vertical angle in radians.</param>
        /// <param name="min">The lower limit in face 1.</param>
        /// <param name="max">The upper limit in face 1.</param>
        /// <param name="minFace2">The lower limit in face 2.</param>
        /// <param name="maxFace2">The upper limit in face 2.</param>
        public static bool InsideVerticalAngleLimits(double verticalAngle, double min, double max, double minFace2, double maxFace2)
        {
            return (verticalAngle >= min && verticalAngle <= max) || (verticalAngle >= minFace2 && verticalAngle <= maxFace2);
        }

        /// <summary>
        /// Compares the horizontal angles, then the vertical angles.
        /// </summary>
        public int CompareTo(SphericalAngles other)
        {
            if (other == null)
            {
                return 1;
            }

            int result = this.HorizontalAngle.CompareTo(other.HorizontalAngle);
            return result != 0 ? result : this.VerticalAngle.CompareTo(other.VerticalAngle);
        }
    }
}
