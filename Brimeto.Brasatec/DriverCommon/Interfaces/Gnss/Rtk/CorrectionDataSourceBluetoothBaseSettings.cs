using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Implementation of ICorrectionDataSourceBluetoothBaseSettings for simple devices. Has to be instantiated by the driver and supports a
    /// list of correction data formats. If the advanced application support is required, copy this file to your driver an extend this class.
    /// </summary>
    /// <seealso cref="Brimeto.Brasatec.Interfaces.Gnss.Rtk.ICorrectionDataSourceBluetoothBaseSettings" />
    public class CorrectionDataSourceBluetoothBaseSettings : CorrectionDataSourceBluetoothSettings, ICorrectionDataSourceBluetoothBaseSettings
    {
        /// <summary>
        /// Base-station details over Bluetooth; none of these fields is set by the constructor, so
        /// they hold default values until assigned.
        /// </summary>
        private Coordinates _coordinates;
        private double antennaHeight;
        private string name;
        string code;
        private short recvrIndex;

        /// <summary>
        /// Initializes a new instance of the <see cref="CorrectionDataSourceBluetoothBaseSettings" /> class.
        /// </summary>
        /// <param name="supportedCorrectionDataFormats">The list of supported correction data formats.</param>
        public CorrectionDataSourceBluetoothBaseSettings(IEnumerable<CorrectionDataFormat> supportedCorrectionDataFormats)
            : base(supportedCorrectionDataFormats)
        {

        }

        /// <summary>
        /// Gets or sets the WGS84 base coordinates.
        /// </summary>
        /// <value>
        /// The coordinates.
        /// </value>
        public virtual Coordinates Coordinates
        {
            // Stored without any range check or coordinate-system conversion.
            get { return _coordinates; }
            set { _coordinates = value; }
        }

        /// <summary>
        /// Gets or sets the antenna height.
        /// </summary>
        /// <value>
        /// The antenna height.
        /// </value>
        public virtual double AntennaHeight
        {
            get { return antennaHeight; }
            // Any double is accepted, including negative values and NaN.
            set { antennaHeight = value; }
        }

        /// <summary>
        /// Gets or sets the name of the RTK base station.
        /// </summary>
        /// <value>
        /// The name of the RTK base station.
        /// </value>
        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Gets or sets the base station code (station-ID).
        /// </summary>
        /// <value>
        /// The code of the RTK base station.
        /// </value>
        public virtual string Code
        {
            get { return code; }
            // May stay null when never set, and the value is not checked in any way.
            set { code = value; }
        }

        /// <summary>
        /// Gets or sets the base station index.
        /// </summary>
        /// <value>
        /// The RTK base station index.
        /// </value>
        public virtual short StationIndex
        {
            get { return recvrIndex; }
            // The default is 0 until it is set.
            set { recvrIndex = value; }
        }

        /// <summary>
        /// Identifier of the correction input source. Contains information if it is for instance an Ntrip Server.
        /// </summary>
        public override CorrectionDataSourceType Type
        {
            // Base settings report the BluetoothBase type, which sets them apart from the rover settings
            // that share this Bluetooth base class.
            get { return CorrectionDataSourceType.BluetoothBase; }
        }
    }
}
