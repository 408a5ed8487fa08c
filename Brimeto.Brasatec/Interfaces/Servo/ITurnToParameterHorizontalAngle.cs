namespace Brimeto.Brasatec.Interfaces.Servo
{
    /// <summary>
    /// Turns the sensor to a horizontal angle.
    /// </summary>
    public interface ITurnToParameterHorizontalAngle : ITurnToParameter
    {
        /// <summary>
        /// Gets or sets the target horizontal angle in radians.
        /// </summary>
        double HorizontalAngle { get; set; }
    }
}
