namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Kinds of joystick turns.
    /// </summary>
    public enum JoystickTurnTypeProxy
    {
    }
}
