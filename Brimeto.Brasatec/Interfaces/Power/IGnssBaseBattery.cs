namespace Brimeto.Brasatec.Interfaces.Power
{
    /// <summary>
    /// The battery of the GNSS base station.
    /// </summary>
    public interface IGnssBaseBattery : IBattery
    {
    }
}
