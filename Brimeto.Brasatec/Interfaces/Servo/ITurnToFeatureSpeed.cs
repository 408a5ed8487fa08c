namespace Brimeto.Brasatec.Interfaces.Servo
{
    /// <summary>
    /// Turns the sensor at a given speed.
    /// </summary>
    public interface ITurnToFeatureSpeed : ITurnToFeature
    {
        /// <summary>
        /// Gets or sets the speed in radians per second.
        /// </summary>
        double Speed { get; set; }

        /// <summary>
        /// Gets the maximum speed in radians per second.
        /// </summary>
        double MaximumSpeed { get; }
    }
}
