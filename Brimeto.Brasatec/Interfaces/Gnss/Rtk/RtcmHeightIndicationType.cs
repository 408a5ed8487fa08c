namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The kind of heights of the datum transformation received in RTCM messages.
    /// </summary>
    public enum RtcmHeightIndicationType
    {
        /// <summary>
        /// Ellipsoidal heights.
        /// </summary>
        Geometric,

        /// <summary>
        /// Physical heights referred to WGS 84.
        /// </summary>
        WGS84Physical,

        /// <summary>
        /// Physical heights of an unknown geoid.
        /// </summary>
        UnknownGeoid
    }
}
