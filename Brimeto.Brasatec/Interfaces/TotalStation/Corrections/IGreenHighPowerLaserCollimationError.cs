namespace Brimeto.Brasatec.Interfaces.TotalStation.Corrections
{
    /// <summary>
    /// The interface contains the collimation error of the green high power laser.
    /// </summary>
    public interface IGreenHighPowerLaserCollimationError
        : ICollimationError
    {
    }
}
