/*
 * SBAS correction settings whose only member is the fixed SBAS source type.
 */
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    public class CorrectionDataSourceSBASSettings : ICorrectionDataSourceSBASSettings
    {
        public CorrectionDataSourceType Type => CorrectionDataSourceType.SBAS;
    }
}
