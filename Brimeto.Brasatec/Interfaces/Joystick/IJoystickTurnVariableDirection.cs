namespace Brimeto.Brasatec.Interfaces.Joystick
{
    /// <summary>
    /// Turns the sensor with a horizontal and a vertical speed.
    /// </summary>
    public interface IJoystickTurnVariableDirection : IJoystickTurn
    {
        /// <summary>
        /// Gets or sets the horizontal speed in radians per second (negative turns left).
        /// </summary>
        double HorizontalSpeed { get; set; }

        /// <summary>
        /// Gets or sets the vertical speed in radians per second (negative turns down).
        /// </summary>
        double VerticalSpeed { get; set; }

        /// <summary>
        /// Gets the maximum speed in radians per second.
        /// </summary>
        double MaximumSpeed { get; }
    }
}
