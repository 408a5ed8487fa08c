namespace Brimeto.Brasatec.Interfaces.Gnss.Antenna
{
    /// <summary>
    /// The antenna built into the receiver.
    /// </summary>
    public interface IAntennaInternal : IAntenna
    {
    }
}
