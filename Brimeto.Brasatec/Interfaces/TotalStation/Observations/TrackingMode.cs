namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// This enum contains the tracking modes, <see cref="IBrasatecTracking"/>.
    /// </summary>
    public enum TrackingMode
    {
        /// <summary>
        /// Tracking at the normal rate.
        /// </summary>
        Normal,

        /// <summary>
        /// Tracking at 10 Hz.
        /// </summary>
        TenHz,

        /// <summary>
        /// Tracking at 20 Hz.
        /// </summary>
        TwentyHz,
    }
}
