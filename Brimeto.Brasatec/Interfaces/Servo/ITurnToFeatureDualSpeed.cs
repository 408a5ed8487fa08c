namespace Brimeto.Brasatec.Interfaces.Servo
{
    /// <summary>
    /// Turns the sensor at a given horizontal and vertical speed.
    /// </summary>
    public interface ITurnToFeatureDualSpeed : ITurnToFeature
    {
        /// <summary>
        /// Gets or sets the vertical speed in radians per second.
        /// </summary>
        double VerticalAngleSpeed { get; set; }

        /// <summary>
        /// Gets or sets the horizontal speed in radians per second.
        /// </summary>
        double HorizontalAngleSpeed { get; set; }

        /// <summary>
        /// Gets the maximum speed in radians per second.
        /// </summary>
        double MaximumSpeed { get; }
    }
}
