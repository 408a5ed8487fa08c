namespace Brimeto.Brasatec.Interfaces.Servo
{
    /// <summary>
    /// Says where to turn the sensor.
    /// </summary>
    public interface ITurnToParameter
    {
        /// <summary>
        /// Gets the parameter type.
        /// </summary>
        TurnToParameterType Type { get; }
    }
}
