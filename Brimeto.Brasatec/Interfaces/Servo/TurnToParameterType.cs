namespace Brimeto.Brasatec.Interfaces.Servo
{
    /// <summary>
    /// The type of a <see cref="ITurnToParameter"/>.
    /// </summary>
    public enum TurnToParameterType
    {
        /// <summary>
        /// Horizontal and vertical angle (<see cref="ITurnToParameterAngle"/>).
        /// </summary>
        Angle = 0,

        /// <summary>
        /// Horizontal angle (<see cref="ITurnToParameterHorizontalAngle"/>).
        /// </summary>
        HorizontalAngle = 1,

        /// <summary>
        /// Vertical angle (<see cref="ITurnToParameterVerticalAngle"/>).
        /// </summary>
        VerticalAngle = 2,

        /// <summary>Same as <see cref="Angle"/>.</summary>
        Angles = Angle,

        /// <summary>Same as <see cref="Angle"/>.</summary>
        TurnToParameterAngle = Angle
    }
}
