namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// The interface of a prism target in finelock mode.
    /// </summary>
    public interface IPrismFinelockTarget : ITarget
    {
    }
}
