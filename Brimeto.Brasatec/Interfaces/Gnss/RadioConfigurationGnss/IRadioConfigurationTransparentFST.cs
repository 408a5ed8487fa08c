namespace Brimeto.Brasatec.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// The configuration of the transparent FST radio protocol.
    /// </summary>
    public interface IRadioConfigurationTransparentFST : IRadioConfigurationPacificCrest
    {
    }
}
