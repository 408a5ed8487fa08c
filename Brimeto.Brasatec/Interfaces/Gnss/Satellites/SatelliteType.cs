namespace Brimeto.Brasatec.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// The system or signal of a satellite.
    /// </summary>
    public enum SatelliteType
    {
        /// <summary>
        /// GPS.
        /// </summary>
        GPS,

        /// <summary>
        /// GLONASS.
        /// </summary>
        GLONASS,

        /// <summary>
        /// Galileo.
        /// </summary>
        Galileo,

        /// <summary>
        /// BeiDou.
        /// </summary>
        BeiDou,

        /// <summary>
        /// QZSS.
        /// </summary>
        QZSS,

        /// <summary>
        /// SBAS.
        /// </summary>
        SBAS,

        /// <summary>
        /// OmniSTAR.
        /// </summary>
        OmniSTAR,

        /// <summary>
        /// GPS L1 C/A.
        /// </summary>
        Gps_L1CA,

        /// <summary>
        /// GPS L2C.
        /// </summary>
        Gps_L2C,

        /// <summary>
        /// GLONASS L1 C/A.
        /// </summary>
        Glonass_L1CA,

        /// <summary>
        /// GLONASS L2 C/A.
        /// </summary>
        Glonass_L2CA,

        /// <summary>
        /// Galileo E1.
        /// </summary>
        Galileo_E1,

        /// <summary>
        /// BeiDou B1.
        /// </summary>
        Beidou_B1,

        /// <summary>
        /// QZSS L1 C/A.
        /// </summary>
        Qzss_L1CA
    }
}
