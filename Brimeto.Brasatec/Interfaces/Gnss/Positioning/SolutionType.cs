namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The solution type of a position.
    /// </summary>
    public enum SolutionType
    {
        /// <summary>
        /// No valid solution.
        /// </summary>
        Invalid,

        /// <summary>
        /// Autonomous position.
        /// </summary>
        Autonomous,

        /// <summary>
        /// Code differential position.
        /// </summary>
        Differential,

        /// <summary>
        /// SBAS corrected position.
        /// </summary>
        SBAS,

        /// <summary>
        /// Local WAAS correction.
        /// </summary>
        LocalWaas,

        /// <summary>
        /// OmniSTAR correction.
        /// </summary>
        Omnistar,

        /// <summary>
        /// L1 RTK.
        /// </summary>
        L1,

        /// <summary>
        /// L1 RTK with GLONASS.
        /// </summary>
        L1Glonass,

        /// <summary>
        /// Dual-frequency RTK.
        /// </summary>
        DualFrequency,

        /// <summary>
        /// Dual-frequency RTK with GLONASS.
        /// </summary>
        DualFrequencyGlonass,

        /// <summary>
        /// RTK fixed.
        /// </summary>
        RTK,

        /// <summary>
        /// RTK float.
        /// </summary>
        RTKFloat,

        /// <summary>
        /// RTX.
        /// </summary>
        RTX,

        /// <summary>
        /// xFill.
        /// </summary>
        XFill
    }
}
