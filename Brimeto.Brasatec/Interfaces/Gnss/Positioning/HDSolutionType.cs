namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The HD solution type of a position.
    /// </summary>
    public enum HDSolutionType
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
        /// Local (WAAS) correction.
        /// </summary>
        Local,

        /// <summary>
        /// Global (satellite delivered) correction.
        /// </summary>
        Global,

        /// <summary>
        /// L1 RTK.
        /// </summary>
        Rtk,

        /// <summary>
        /// L1 RTK with GLONASS.
        /// </summary>
        RtkWithGlonass,

        /// <summary>
        /// Dual-frequency RTK.
        /// </summary>
        DualFrequencyRtk,

        /// <summary>
        /// Dual-frequency RTK with GLONASS.
        /// </summary>
        DualFrequencyRtkWithGlonass,

        /// <summary>
        /// HD RTK.
        /// </summary>
        HDRTK,

        /// <summary>
        /// RTX.
        /// </summary>
        RTX,

        /// <summary>
        /// xFill RTX.
        /// </summary>
        XFillRTX
    }
}
