namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The type of an RTK feature.
    /// </summary>
    public enum RtkFeatureType
    {
        /// <summary>
        /// xFill bridges correction outages.
        /// </summary>
        XFill,

        /// <summary>
        /// SBAS corrections as fallback.
        /// </summary>
        SBAS,

        /// <summary>
        /// The user identification sent to the correction service.
        /// </summary>
        UserIdentification
    }
}
