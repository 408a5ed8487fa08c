/*
 * Settings for a radio correction source in rover mode. It reports its Type as RadioRover and
 * forwards the formats to its base unchanged.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    public class CorrectionDataSourceRadioRoverSettings : CorrectionDataSourceRadioSettings,
                                                          ICorrectionDataSourceRadioRoverSettings
    {
        private short _baseStationIndex;

        public CorrectionDataSourceRadioRoverSettings(IEnumerable<CorrectionDataFormat> correctionDataFormats) :
            base(correctionDataFormats)
        {
        }

        public override CorrectionDataSourceType Type => CorrectionDataSourceType.RadioRover;

        /// <summary>
        /// Stored exactly as given, with no range check, so negative values pass through.
        /// </summary>
        public virtual short BaseStationIndex { get => _baseStationIndex; set => _baseStationIndex = value; }
    }
}
