namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Tracking rates.
    /// </summary>
    public enum TrackingModeProxy
    {
        /// <summary>
        /// TrackingModeVector casts native integers straight to this type, so member order fixes
        /// the values.
        /// </summary>
        TM_Normal,
        TM_TenHz,
        TM_TwentyHz,
    }
}
