namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Preset directions of a joystick turn.
    /// </summary>
    public enum DirectionPresetProxy
    {
    }
}
