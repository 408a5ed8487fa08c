/*
 * Correction data formats, numbered 0 to 15 with no gaps. Unknown is the last value, so a format
 * inserted before it would change Unknown's number.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
  public enum CorrectionDataFormatProxy
  {
    CorrectionDataFormat_RTCM21 = 0,
    CorrectionDataFormat_RTCM22 = 1,
    CorrectionDataFormat_RTCM23 = 2,
    CorrectionDataFormat_RTCM30 = 3,
    CorrectionDataFormat_RTCMVRS = 4,
    CorrectionDataFormat_RTCMFKP = 5,
    CorrectionDataFormat_CMR = 6,
    CorrectionDataFormat_CMRPLUS = 7,
    CorrectionDataFormat_CMRX = 8,
    CorrectionDataFormat_CMRVRS = 9,
    CorrectionDataFormat_RTCM32 = 10,
    CorrectionDataFormat_ATOM_STANDARD = 11,
    CorrectionDataFormat_ATOM_COMPACT = 12,
    CorrectionDataFormat_ATOM_SCOMPACT = 13,
    CorrectionDataFormat_CMRXVRS = 14,
    CorrectionDataFormat_Unknown = 15
  }
}
