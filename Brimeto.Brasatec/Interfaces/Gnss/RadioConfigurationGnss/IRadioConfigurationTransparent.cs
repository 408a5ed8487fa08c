namespace Brimeto.Brasatec.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// The configuration of the transparent radio protocol.
    /// </summary>
    public interface IRadioConfigurationTransparent : IRadioConfigurationPacificCrest
    {
    }
}
