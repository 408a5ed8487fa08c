namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// This enum contains the tracking states, <see cref="IBrasatecTracking.TrackingState"/>.
    /// </summary>
    public enum TrackingState
    {
        /// <summary>
        /// The instrument is not tracking.
        /// </summary>
        NotTracking,

        /// <summary>
        /// Tracking is starting.
        /// </summary>
        Starting,

        /// <summary>
        /// The instrument is tracking.
        /// </summary>
        Tracking,

        /// <summary>
        /// Tracking is stopping.
        /// </summary>
        Stopping,
    }
}
