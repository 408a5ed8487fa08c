namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Kinds of service information.
    /// </summary>
    public enum ServiceInfoTypeProxy
    {
        /// <summary>
        /// Implicit values 0 to 6 follow declaration order; inserting a member renumbers those
        /// after it.
        /// </summary>
        SIT_LaserHighPowerRuntime,
        SIT_LaserLowPowerRuntime,
        SIT_LaserNeedsService,
        SIT_NextServiceDate,
        SIT_RuntimeInfo,
        SIT_RuntimeLeftInfo,
        SIT_ServiceRequiredInfo,
    }
}
