using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The settings used to start an RTK survey.
    /// </summary>
    public class SurveySettings
    {
        /// <summary>
        /// Gets or sets the link that carries the correction data.
        /// </summary>
        public ILinkParameter LinkParameter { get; set; }

        /// <summary>
        /// Gets or sets the source of the correction data.
        /// </summary>
        public ICorrectionDataSource CorrectionDataSource { get; set; }

        /// <summary>
        /// Gets or sets the RTK features used by the survey.
        /// </summary>
        public IEnumerable<IRtkFeature> Features { get; set; }

        /// <summary>
        /// Gets or sets the datum transformation applied to the positions, or <c>null</c> for none.
        /// </summary>
        public IDatumTransformationTimeDependent DatumTransformation { get; set; }
    }
}
