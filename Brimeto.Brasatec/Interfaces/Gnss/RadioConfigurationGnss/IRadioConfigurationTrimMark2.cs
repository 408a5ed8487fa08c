namespace Brimeto.Brasatec.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// The configuration of the TrimMark 2 radio protocol.
    /// </summary>
    public interface IRadioConfigurationTrimMark2 : IRadioConfigurationBrimeto
    {
    }
}
