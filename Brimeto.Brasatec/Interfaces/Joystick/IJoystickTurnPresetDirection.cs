namespace Brimeto.Brasatec.Interfaces.Joystick
{
    /// <summary>
    /// Turns the sensor in one of the preset directions.
    /// </summary>
    public interface IJoystickTurnPresetDirection : IJoystickTurn
    {
        /// <summary>
        /// Gets or sets the direction.
        /// </summary>
        DirectionPreset Preset { get; set; }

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
