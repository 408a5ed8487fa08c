namespace Brimeto.Brasatec.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// The configuration of the TrimTalk 450S radio protocol.
    /// </summary>
    public interface IRadioConfigurationTrimTalk450S : IRadioConfigurationBrimeto
    {
    }
}
