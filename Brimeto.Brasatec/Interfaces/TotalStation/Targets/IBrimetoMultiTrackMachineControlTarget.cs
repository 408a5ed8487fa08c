namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// The interface of the Brimeto MultiTrack machine control target.
    /// </summary>
    public interface IBrimetoMultiTrackMachineControlTarget : IPrismAdvancedTarget
    {
    }
}
