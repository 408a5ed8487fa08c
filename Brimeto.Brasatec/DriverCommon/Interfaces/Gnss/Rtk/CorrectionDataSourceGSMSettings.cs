using System;
using System.Collections.Generic;

using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// External GSM correction settings.
    /// </summary>
    public class CorrectionDataSourceGSMSettings : CorrectionDataSourceGSMBaseSettings, ICorrectionDataSourceGSMSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CorrectionDataSourceGSMSettings"/> class.
        /// </summary>
        /// <param name="supportedCorrectionDataFormats"></param>
        public CorrectionDataSourceGSMSettings(IEnumerable<CorrectionDataFormat> supportedCorrectionDataFormats) : base(supportedCorrectionDataFormats)
        { }

        /// <summary>
        /// Shares all dial-in members with the internal variant. This value and the hang-up command
        /// are the only differences.
        /// </summary>
        public override CorrectionDataSourceType Type
        {
            get { return CorrectionDataSourceType.GSM; }
        }

        /// <summary>
        /// Declared only on the external variant and not virtual, unlike the dial members inherited
        /// from the base. It stays null until set.
        /// </summary>
        public string HangUpCommand { get; set; }
    }
}
