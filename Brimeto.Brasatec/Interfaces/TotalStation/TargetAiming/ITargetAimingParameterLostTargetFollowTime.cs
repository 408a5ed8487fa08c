namespace Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming
{
    /// <summary>
    /// The interface contains the time the instrument keeps following a lost target.
    /// </summary>
    public interface ITargetAimingParameterLostTargetFollowTime : ITargetAimingParameter
    {
        /// <summary>
        /// Gets or sets the follow time in seconds, between <see cref="LostTargetFollowTimeMinimum"/> and <see cref="LostTargetFollowTimeMaximum"/>.
        /// </summary>
        double LostTargetFollowTime { get; set; }

        /// <summary>
        /// Gets the minimum of the follow time in seconds.
        /// </summary>
        double LostTargetFollowTimeMinimum { get; }

        /// <summary>
        /// Gets the maximum of the follow time in seconds.
        /// </summary>
        double LostTargetFollowTimeMaximum { get; }
    }
}
