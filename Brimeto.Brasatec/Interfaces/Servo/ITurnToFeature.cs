namespace Brimeto.Brasatec.Interfaces.Servo
{
    /// <summary>
    /// Says how to turn the sensor.
    /// </summary>
    public interface ITurnToFeature
    {
        /// <summary>
        /// Gets the feature type.
        /// </summary>
        TurnToFeatureType Type { get; }
    }
}
