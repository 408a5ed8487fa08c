using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Direct IP Base settings.
    /// </summary>
    /// <seealso cref="Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk.CorrectionDataSourceDirectIPSettings" />
    /// <seealso cref="Brimeto.Brasatec.Interfaces.Gnss.Rtk.ICorrectionDataSourceDirectIPBaseSettings" />
    public class CorrectionDataSourceDirectIPBaseSettings : CorrectionDataSourceDirectIPSettings, ICorrectionDataSourceDirectIPBaseSettings
    {
        /// <summary>
        /// Direct IP base-station details; only the coordinates can be set by a constructor, and
        /// the other fields start at default values.
        /// </summary>
        private Coordinates coordinates;
        private double antennaHeight;
        private string name;
        string code;
        private short stationIndex;

        /// <summary>
        /// Initializes a new instance of the <see cref="CorrectionDataSourceDirectIPBaseSettings" /> class.
        /// </summary>
        /// <param name="correctionDataFormats">The correction data formats.</param>
        /// <param name="coordinates">The coordinates.</param>
        public CorrectionDataSourceDirectIPBaseSettings(IEnumerable<CorrectionDataFormat> correctionDataFormats, Coordinates coordinates)
            : base(correctionDataFormats)
        {
            // The reference is stored as passed in; a null value is accepted.
            this.coordinates = coordinates;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CorrectionDataSourceDirectIPBaseSettings" /> class.
        /// </summary>
        /// <param name="correctionDataFormats">The correction data formats.</param>
        public CorrectionDataSourceDirectIPBaseSettings(IEnumerable<CorrectionDataFormat> correctionDataFormats)
            : base(correctionDataFormats)
        { }

        /// <summary>
        /// Gets or sets the coordinates.
        /// </summary>
        /// <value>
        /// The coordinates.
        /// </value>
        public virtual Coordinates Coordinates
        {
            get { return coordinates; }
            set { coordinates = value; }
        }

        /// <summary>
        /// Gets or sets the antenna height.
        /// </summary>
        /// <value>
        /// The antenna height.
        /// </value>
        public virtual double AntennaHeight
        {
            // Any double is accepted, with no range check.
            get { return antennaHeight; }
            set { antennaHeight = value; }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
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
            // May remain null when never assigned.
            set { code = value; }
        }

        /// <summary>
        /// Gets or sets the index of the station.
        /// </summary>
        /// <value>
        /// The index of the station.
        /// </value>
        public virtual short StationIndex
        {
            get { return stationIndex; }
            // The default is 0 until it is set.
            set { stationIndex = value; }
        }

        /// <summary>
        /// Identifier of the correction input source. Contains information if it is for instance an Ntrip Server.
        /// </summary>
        public override CorrectionDataSourceType Type
        {
            // DirectIPBase replaces the DirectIPClient type inherited from the parent class, so
            // the type tells base and client settings apart.
            get { return CorrectionDataSourceType.DirectIPBase; }
        }
    }
}
