namespace Brimeto.Brasatec.Interfaces.Power
{
    /// <summary>
    /// The internal battery of the sensor.
    /// </summary>
    public interface IInternalBattery : IBattery
    {
    }
}
