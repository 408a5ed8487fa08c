namespace Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming
{
    /// <summary>
    /// The interface contains a parameter of the target aiming.
    /// </summary>
    public interface ITargetAimingParameter
    {
        /// <summary>
        /// Gets the type for the parameter.
        /// </summary>
        TargetAimingParameterType Type { get; }
    }
}
