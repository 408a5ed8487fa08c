namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// The interface of the Brimeto ActiveTrack 360 target.
    /// </summary>
    public interface IBrimetoActiveTrack360Target : IPrismAdvancedTarget
    {
    }
}
