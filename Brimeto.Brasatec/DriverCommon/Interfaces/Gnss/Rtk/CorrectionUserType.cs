namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Correction types
    /// </summary>
    public enum CorrectionUserType
    {
        /// <summary>
        /// No active connection
        /// </summary>
        InActive = 0,

        /// <summary>
        /// Connection over NTRIP
        /// </summary>
        NTRIP = 1,

        /// <summary>
        /// Connection over DirectIP
        /// </summary>
        DirectIP = 2
	};
}
