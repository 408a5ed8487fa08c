namespace Brimeto.Brasatec.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// The protocol of the receiver radio.
    /// </summary>
    public enum RadioProtocolType
    {
        /// <summary>
        /// TrimTalk 450S.
        /// </summary>
        TrimTalk450s,

        /// <summary>
        /// TrimTalk 450S hardware.
        /// </summary>
        TrimTalk450sHardware,

        /// <summary>
        /// TrimMark 2.
        /// </summary>
        TrimMark2,

        /// <summary>
        /// TrimMark 3.
        /// </summary>
        TrimMark3,

        /// <summary>
        /// Transparent Tx 900.
        /// </summary>
        TransparentTx900,

        /// <summary>
        /// Transparent FST.
        /// </summary>
        TransparentFST,

        /// <summary>
        /// Satel.
        /// </summary>
        SatelBrimeto
    }
}
