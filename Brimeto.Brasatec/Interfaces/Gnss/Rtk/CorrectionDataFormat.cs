namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The format of the correction data. The values follow the receiver numbering.
    /// </summary>
    public enum CorrectionDataFormat
    {
        /// <summary>
        /// RTCM 2.1.
        /// </summary>
        eCOR_DataFormat_RTCM21 = 0,

        /// <summary>
        /// RTCM 2.2.
        /// </summary>
        eCOR_DataFormat_RTCM22 = 1,

        /// <summary>
        /// RTCM 2.3.
        /// </summary>
        eCOR_DataFormat_RTCM23 = 2,

        /// <summary>
        /// RTCM 3.0.
        /// </summary>
        eCOR_DataFormat_RTCM30 = 3,

        /// <summary>
        /// RTCM VRS.
        /// </summary>
        eCOR_DataFormat_RTCMVRS = 4,

        /// <summary>
        /// CMR.
        /// </summary>
        eCOR_DataFormat_CMR = 6,

        /// <summary>
        /// CMR+.
        /// </summary>
        eCOR_DataFormat_CMRPLUS = 7,

        /// <summary>
        /// CMRx.
        /// </summary>
        eCOR_DataFormat_CMRX = 8,

        /// <summary>
        /// CMR VRS.
        /// </summary>
        eCOR_DataFormat_CMRVRS = 9,

        /// <summary>
        /// RTCM 3.2.
        /// </summary>
        eCOR_DataFormat_RTCM32 = 10,

        /// <summary>
        /// ATOM standard.
        /// </summary>
        eCOR_DataFormat_ATOM_STANDARD = 11,

        /// <summary>
        /// ATOM compact.
        /// </summary>
        eCOR_DataFormat_ATOM_COMPACT = 12,

        /// <summary>
        /// ATOM super compact.
        /// </summary>
        eCOR_DataFormat_ATOM_SCOMPACT = 13,

        /// <summary>
        /// CMRx VRS.
        /// </summary>
        eCOR_DataFormat_CMRXVRS = 14,

        /// <summary>
        /// An unknown format.
        /// </summary>
        eCOR_DataFormat_Unknown = 15
    }
}
