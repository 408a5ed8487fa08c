namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Kinds of target aiming parameters.
    /// </summary>
    public enum TargetAimingParameterTypeProxy
    {
        TAPT_LostTargetFollowTime,
    }
}
