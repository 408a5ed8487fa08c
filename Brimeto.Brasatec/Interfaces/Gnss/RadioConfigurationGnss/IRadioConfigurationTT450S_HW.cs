namespace Brimeto.Brasatec.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// The configuration of the TrimTalk 450S hardware radio protocol.
    /// </summary>
    public interface IRadioConfigurationTT450S_HW : IRadioConfigurationBrimeto
    {
    }
}
