namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Modes of the instrument radio.
    /// </summary>
    public enum RadioModeProxy
    {
    }
}
