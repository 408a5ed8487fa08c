namespace Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming
{
    /// <summary>
    /// This enum is used to identify the <see cref="ITargetAimingParameter"/> object of a target aiming setting.
    /// </summary>
    public enum TargetAimingParameterType
    {
        /// <summary>
        /// Type used to identify the lost target follow time parameter object. <see cref="ITargetAimingParameterLostTargetFollowTime"/>
        /// </summary>
        LostTargetFollowTime,
    }
}
