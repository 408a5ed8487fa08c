namespace Brimeto.Brasatec.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// The receive sensitivity of the receiver radio.
    /// </summary>
    public enum RadioSensitivityMode
    {
    }
}
