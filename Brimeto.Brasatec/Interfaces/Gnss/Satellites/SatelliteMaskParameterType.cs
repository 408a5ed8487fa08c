namespace Brimeto.Brasatec.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// The type of a satellite mask parameter.
    /// </summary>
    public enum SatelliteMaskParameterType
    {
        /// <summary>
        /// The minimum elevation.
        /// </summary>
        MinimumElevation,

        /// <summary>
        /// Tracking of GPS.
        /// </summary>
        TrackGps,

        /// <summary>
        /// Tracking of GLONASS.
        /// </summary>
        TrackGlonass,

        /// <summary>
        /// Tracking of Galileo.
        /// </summary>
        TrackGalileo,

        /// <summary>
        /// Tracking of BeiDou.
        /// </summary>
        TrackBeiDou,

        /// <summary>
        /// Tracking of QZSS.
        /// </summary>
        TrackQzss,

        /// <summary>
        /// Tracking of the GPS L2C signal.
        /// </summary>
        TrackL2C,

        /// <summary>
        /// Tracking of the L5 signal.
        /// </summary>
        TrackL5
    }
}
