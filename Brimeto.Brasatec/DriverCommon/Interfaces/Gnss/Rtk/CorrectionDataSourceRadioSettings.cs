/*
 * Abstract radio correction layer with no members of its own. Its protected constructor only
 * forwards the supported formats to the advanced base.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    public abstract class CorrectionDataSourceRadioSettings : CorrectionDataSourceAdvancedBase, ICorrectionDataSourceRadioSettings
    {
        protected CorrectionDataSourceRadioSettings(IEnumerable<CorrectionDataFormat> correctionDataFormats) :
            base(correctionDataFormats)
        {
        }
    }
}
