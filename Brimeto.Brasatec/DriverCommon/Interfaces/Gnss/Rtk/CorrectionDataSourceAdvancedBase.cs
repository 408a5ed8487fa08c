using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Base class for correction input sources in which settings can be edited
    /// </summary>
    public abstract class CorrectionDataSourceAdvancedBase : ICorrectionDataSourceAdvanced
    {
        private readonly IEnumerable<CorrectionDataFormat> _supportedCorrectionDataFormats;
        private CorrectionDataFormat _selectedDataFormat;

        /// <summary>
        /// Identifier of the correction input source. Contains information if it is for instance an Ntrip Server.
        /// </summary>
        public abstract CorrectionDataSourceType Type { get; }

        /// <summary>
        /// Needs to be implemented by the subclass. Defines the correction data formats supported by RTK Device.
        /// </summary>
        /// <param name="supportedCorrectionDataFormats">A list of all data formats supported by the RTK device.</param>
        protected CorrectionDataSourceAdvancedBase(IEnumerable<CorrectionDataFormat> supportedCorrectionDataFormats)
        {
            // The sequence is stored as given, not copied, so ListSupportedCorrectionDataFormats
            // returns the caller's own instance.
            _supportedCorrectionDataFormats = supportedCorrectionDataFormats;
            // With a null or empty list, no format is chosen and DataFormat keeps the default
            // value of CorrectionDataFormat.
            if (_supportedCorrectionDataFormats != null && _supportedCorrectionDataFormats.Any())
            {
                // The first supported format becomes the default; for example, a list of two
                // formats selects the first of the two.
                _selectedDataFormat = _supportedCorrectionDataFormats.ElementAt(0);
            }
        }

        /// <summary>
        /// Lists the possible <see cref="CorrectionDataFormat"/>s of the correction input source.
        /// </summary>
        /// <returns>A list of <see cref="CorrectionDataFormat"/>s.</returns>
        public IEnumerable<CorrectionDataFormat> ListSupportedCorrectionDataFormats()
        {
            return _supportedCorrectionDataFormats;
        }

        /// <summary>
        /// Property to get or set the <see cref="CorrectionDataFormat"/>.
        /// </summary>
        public virtual CorrectionDataFormat DataFormat
        {
            get
            {
                return _selectedDataFormat;
            }
            set
            {
                // Any value is accepted, including one that is not in the supported list.
                _selectedDataFormat = value;
            }
        }
    }
}
