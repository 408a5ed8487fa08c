using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Direct IP settings.
    /// </summary>
    /// <seealso cref="Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk.CorrectionDataSourceAdvancedTCP" />
    /// <seealso cref="Brimeto.Brasatec.Interfaces.Gnss.Rtk.ICorrectionDataSourceDirectIPSettings" />
    public class CorrectionDataSourceDirectIPSettings : CorrectionDataSourceAdvancedTCP, ICorrectionDataSourceDirectIPSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CorrectionDataSourceDirectIPSettings"/> class.
        /// </summary>
        /// <param name="supportedCorrectionDataFormats">The supported correction data formats.</param>
        public CorrectionDataSourceDirectIPSettings(IEnumerable<CorrectionDataFormat> supportedCorrectionDataFormats) : base(supportedCorrectionDataFormats) { }

        /// <summary>
        /// Identifier of the correction input source. Contains information if it is for instance an Ntrip Server.
        /// </summary>
        public override CorrectionDataSourceType Type
        {
            // Subclasses override this value, so the type must be read from the runtime object and
            // not inferred from the declared class.
            get { return CorrectionDataSourceType.DirectIPClient; }
        }
    }
}
