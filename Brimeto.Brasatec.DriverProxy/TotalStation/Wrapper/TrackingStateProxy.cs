namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// States of tracking.
    /// </summary>
    public enum TrackingStateProxy
    {
        OTS_NotTracking,
        OTS_Starting,
        OTS_Stopping,
        OTS_Tracking,
    }
}
