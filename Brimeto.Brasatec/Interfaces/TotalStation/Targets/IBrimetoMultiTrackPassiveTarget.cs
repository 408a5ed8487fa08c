namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// The interface of the passive Brimeto MultiTrack target.
    /// </summary>
    public interface IBrimetoMultiTrackPassiveTarget : IPrismAdvancedTarget
    {
    }
}
