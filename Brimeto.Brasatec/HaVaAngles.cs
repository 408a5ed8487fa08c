namespace Brimeto.Brasatec
{
    /// <summary>
    /// A direction given by a horizontal and a vertical angle, in radians, for example a vertex of
    /// a scan frame. The default value is empty: it holds no direction.
    /// </summary>
    public struct HaVaAngles
    {
        /// <summary>
        /// Whether the value was built from two angles.
        /// </summary>
        private readonly bool isSet;

        /// <summary>
        /// Initializes a new instance of the <see cref="HaVaAngles"/> struct.
        /// </summary>
        /// <param name="horizontalAngle">The horizontal angle in radians.</param>
        /// <param name="verticalAngle">The vertical angle in radians.</param>
        public HaVaAngles(double horizontalAngle, double verticalAngle)
        {
            this.HorizontalAngle = horizontalAngle;
            this.VerticalAngle = verticalAngle;
            this.isSet = true;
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
        /// Gets whether the value holds no direction (built without angles).
        /// </summary>
        public bool IsEmpty => !this.isSet;
    }
}
