namespace Brimeto.Brasatec.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// The configuration of the Satel radio protocol.
    /// </summary>
    public interface IRadioConfigurationSatel : IRadioConfigurationPacificCrest
    {
    }
}
