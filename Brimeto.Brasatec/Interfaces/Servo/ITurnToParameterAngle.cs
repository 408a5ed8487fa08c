namespace Brimeto.Brasatec.Interfaces.Servo
{
    /// <summary>
    /// Turns the sensor to a horizontal and a vertical angle.
    /// </summary>
    public interface ITurnToParameterAngle : ITurnToParameter
    {
        /// <summary>
        /// Gets or sets the target angles in radians.
        /// </summary>
        SphericalAngles Angles { get; set; }

        /// <summary>
        /// Gets the smallest vertical angle on face 1.
        /// </summary>
        double MinLimitVerticalAngle { get; }

        /// <summary>
        /// Gets the largest vertical angle on face 1.
        /// </summary>
        double MaxLimitVerticalAngle { get; }

        /// <summary>
        /// Gets the smallest vertical angle on face 2.
        /// </summary>
        double MinLimitVerticalAngleF2 { get; }

        /// <summary>
        /// Gets the largest vertical angle on face 2.
        /// </summary>
        double MaxLimitVerticalAngleF2 { get; }
    }
}
