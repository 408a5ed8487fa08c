namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// The interface of a target the total station instrument aims at and measures to.
    /// </summary>
    public interface ITarget
    {
        /// <summary>
        /// Gets the type of the target.
        /// </summary>
        TargetType TargetType { get; }
    }
}
