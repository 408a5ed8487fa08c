/*
 * Settings for RTX corrections via satellite, carrying nothing beyond the fixed RtxViaSatellite
 * type.
 */
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    public class CorrectionDataSourceRtxViaSatelliteSettings : ICorrectionDataSourceRtxViaSatelliteSettings
    {
        public CorrectionDataSourceType Type => CorrectionDataSourceType.RtxViaSatellite;
    }
}
