namespace Brimeto.Brasatec.Interfaces.Joystick
{
    /// <summary>
    /// The type of a <see cref="IJoystickTurn"/>.
    /// </summary>
    public enum JoystickTurnType
    {
        /// <summary>
        /// A preset direction (<see cref="IJoystickTurnPresetDirection"/>).
        /// </summary>
        PresetDirection = 0,

        /// <summary>
        /// A horizontal and a vertical speed (<see cref="IJoystickTurnVariableDirection"/>).
        /// </summary>
        VariableDirection = 1,

        /// <summary>Same as <see cref="PresetDirection"/>.</summary>
        PresetDirectionTurn = PresetDirection
    }
}
