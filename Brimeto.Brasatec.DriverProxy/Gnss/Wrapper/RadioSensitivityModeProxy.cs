namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
    /// <summary>
    /// Radio sensitivity modes known to the native GNSS library.
    /// </summary>
    public enum RadioSensitivityModeProxy
    {
    }
}
