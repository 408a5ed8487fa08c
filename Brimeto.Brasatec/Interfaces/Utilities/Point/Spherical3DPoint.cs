namespace Brimeto.Brasatec.Interfaces.Utilities.Point
{
    /// <summary>
    /// A point given by its angles in radians and its slope distance in meters.
    /// </summary>
    public class Spherical3DPoint : I3DPoint
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Spherical3DPoint"/> class.
        /// </summary>
        /// <param name="horizontalAngle">The horizontal angle.</param>
        /// <param name="verticalAngle">The vertical angle.</param>
        /// <param name="slopeDistance">The slope distance.</param>
        public Spherical3DPoint(double horizontalAngle, double verticalAngle, double slopeDistance)
        {
            HorizontalAngle = horizontalAngle;
            VerticalAngle = verticalAngle;
            SlopeDistance = slopeDistance;
        }

        /// <summary>
        /// Gets the horizontal angle.
        /// </summary>
        public double HorizontalAngle { get; private set; }

        /// <summary>
        /// Gets the vertical angle.
        /// </summary>
        public double VerticalAngle { get; private set; }

        /// <summary>
        /// Gets the slope distance.
        /// </summary>
        public double SlopeDistance { get; private set; }
    }
}
