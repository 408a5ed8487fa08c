namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Buttons of the instrument display.
    /// </summary>
    public enum ButtonTypeProxy
    {
    }
}
