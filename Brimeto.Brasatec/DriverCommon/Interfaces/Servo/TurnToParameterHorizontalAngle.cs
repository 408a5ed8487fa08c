using Brimeto.Brasatec.Interfaces.Servo;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Servo
{
    /// <summary>
    /// Represents a TurnToParameter for horizontal angles.
    /// </summary>
    /// <seealso cref="Brimeto.Brasatec.Interfaces.Servo.ITurnToParameterHorizontalAngle" />
    public class TurnToParameterHorizontalAngle : ITurnToParameterHorizontalAngle
    {
        /// <inheritdoc />
        public virtual double HorizontalAngle { get; set; }

        /// <inheritdoc />
        public TurnToParameterType Type => TurnToParameterType.HorizontalAngle;
    }
}
