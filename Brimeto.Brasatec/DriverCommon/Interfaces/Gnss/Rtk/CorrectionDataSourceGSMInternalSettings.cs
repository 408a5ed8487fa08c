using System;
using System.Collections.Generic;

using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Internal GSM correction settings.
    /// </summary>
    public class CorrectionDataSourceGSMInternalSettings : CorrectionDataSourceGSMBaseSettings, ICorrectionDataSourceGSMInternalSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CorrectionDataSourceGSMInternalSettings"/> class.
        /// </summary>
        /// <param name="supportedCorrectionDataFormats"></param>
        public CorrectionDataSourceGSMInternalSettings(IEnumerable<CorrectionDataFormat> supportedCorrectionDataFormats) : base(supportedCorrectionDataFormats)
        { }

        /// <summary>
        /// The correction data source type of this instance.
        /// </summary>
        public override CorrectionDataSourceType Type
        {
            // This is the only member the internal variant adds. Dial-in commands, number and
            // event all come from the shared GSM base.
            get { return CorrectionDataSourceType.GSMInternal; }
        }
    }
}
