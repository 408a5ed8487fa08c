namespace Brimeto.Brasatec.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// The configuration of the TrimMark 3 radio protocol.
    /// </summary>
    public interface IRadioConfigurationTrimMark3 : IRadioConfigurationBrimeto
    {
    }
}
