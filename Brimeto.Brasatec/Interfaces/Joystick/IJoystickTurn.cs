namespace Brimeto.Brasatec.Interfaces.Joystick
{
    /// <summary>
    /// Says how the joystick turns the sensor.
    /// </summary>
    public interface IJoystickTurn
    {
        /// <summary>
        /// Gets the turn type.
        /// </summary>
        JoystickTurnType Type { get; }
    }
}
