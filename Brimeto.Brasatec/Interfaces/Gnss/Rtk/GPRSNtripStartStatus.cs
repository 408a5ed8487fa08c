namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The progress of the connection to an IP correction source.
    /// </summary>
    public enum GPRSNtripStartStatus
    {
        /// <summary>
        /// The connection is prepared.
        /// </summary>
        Prepare,

        /// <summary>
        /// The PIN is checked.
        /// </summary>
        CheckPin,

        /// <summary>
        /// NTRIP is initialized.
        /// </summary>
        InitNtrip,

        /// <summary>
        /// The source table is read.
        /// </summary>
        SourceTable,

        /// <summary>
        /// The source table entries are counted.
        /// </summary>
        SourceTableCount,

        /// <summary>
        /// NTRIP starts.
        /// </summary>
        StartNTRIP,

        /// <summary>
        /// NTRIP runs.
        /// </summary>
        NtripRunning,

        /// <summary>
        /// PPP is checked.
        /// </summary>
        CheckPPP,

        /// <summary>
        /// PPP is initialized.
        /// </summary>
        InitPPP,

        /// <summary>
        /// PPP starts.
        /// </summary>
        StartPPP,

        /// <summary>
        /// PPP runs.
        /// </summary>
        PPPRunning,

        /// <summary>
        /// RTX over IP starts.
        /// </summary>
        StartRTXViaIP,

        /// <summary>
        /// RTX from satellites starts.
        /// </summary>
        StartRTXViaSatellite,

        /// <summary>
        /// RTX from satellites runs.
        /// </summary>
        RTXViaSatelliteRunning,

        /// <summary>
        /// Waiting for correction data.
        /// </summary>
        WaitingForCorrectiondata,

        /// <summary>
        /// The connection is complete.
        /// </summary>
        Complete
    }
}
