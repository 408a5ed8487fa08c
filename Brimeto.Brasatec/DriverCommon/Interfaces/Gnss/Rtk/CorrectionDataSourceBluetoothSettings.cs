using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Base class for bluetooth connection correction data sources.
    /// </summary>
    public abstract class CorrectionDataSourceBluetoothSettings : CorrectionDataSourceAdvancedBase, ICorrectionDataSourceBluetoothSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CorrectionDataSourceBluetoothSettings"/> class.
        /// </summary>
        /// <param name="correctionDataFormats">The correction data formats.</param>
        protected CorrectionDataSourceBluetoothSettings(IEnumerable<CorrectionDataFormat> correctionDataFormats) : base(correctionDataFormats)
        {
        }
    }
}
