namespace Brimeto.Brasatec.Interfaces.TotalStation.Corrections
{
    /// <summary>
    /// The interface contains the collimation error of the tracker.
    /// </summary>
    public interface ITrackerCollimationError
        : ICollimationError
    {
    }
}
