namespace Brimeto.Brasatec.Interfaces.Servo
{
    /// <summary>
    /// The settings of a turn.
    /// </summary>
    public class TurnToSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TurnToSettings"/> class.
        /// </summary>
        /// <param name="parameter">Where to turn the sensor.</param>
        public TurnToSettings(ITurnToParameter parameter)
        {
            Parameter = parameter;
        }

        /// <summary>
        /// Gets where to turn the sensor.
        /// </summary>
        public ITurnToParameter Parameter { get; private set; }
    }
}
