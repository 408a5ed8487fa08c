namespace Brimeto.Brasatec.Interfaces.Power
{
    /// <summary>
    /// The battery of the radio.
    /// </summary>
    public interface IRadioBattery : IBattery
    {
    }
}
