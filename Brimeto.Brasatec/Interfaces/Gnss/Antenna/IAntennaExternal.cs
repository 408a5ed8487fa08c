namespace Brimeto.Brasatec.Interfaces.Gnss.Antenna
{
    /// <summary>
    /// An antenna connected to the receiver.
    /// </summary>
    public interface IAntennaExternal : IAntenna
    {
    }
}
