using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A correction data source whose data format can be selected.
    /// </summary>
    public interface ICorrectionDataSourceAdvanced : ICorrectionDataSource
    {
        /// <summary>
        /// Lists the possible <see cref="CorrectionDataFormat"/>s of the correction input source.
        /// </summary>
        /// <returns>A list of <see cref="CorrectionDataFormat"/>s.</returns>
        IEnumerable<CorrectionDataFormat> ListSupportedCorrectionDataFormats();

        /// <summary>
        /// Property to get or set the <see cref="CorrectionDataFormat"/>.
        /// </summary>
        CorrectionDataFormat DataFormat { get; set; }
    }
}
