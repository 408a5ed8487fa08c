/*
 * Stores a base station's position, antenna height, name, code and station index alongside the
 * radio settings it extends. Each property is a virtual get/set over a private field with no
 * validation, so subclasses can override it. Type always reports RadioBase, and the formats go
 * straight to the base constructor.
 */
using System.Collections.Generic;

using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Radio send correction settings.
    /// </summary>
    public class CorrectionDataSourceRadioBaseSettings : CorrectionDataSourceRadioSettings, ICorrectionDataSourceRadioBaseSettings
    {
        /// <summary>
        /// Holds the type's default until the setter runs, since unlike the NTRIP VRS settings the
        /// constructor takes no coordinates.
        /// </summary>
        private Coordinates _coordinates;
        private double _antennaHeight;
        private string _name;
        private string _code;
        /// <summary>
        /// Being a short, this only holds -32768 to 32767, and the setter accepts any of them.
        /// </summary>
        private short _stationIndex;

        /// <summary>
        /// Initializes a new instance of the <see cref="CorrectionDataSourceRadioBaseSettings"/> class.
        /// </summary>
        /// <param name="correctionDataFormats"></param>
        public CorrectionDataSourceRadioBaseSettings(IEnumerable<CorrectionDataFormat> correctionDataFormats) : base(correctionDataFormats)
        {}

        public virtual Coordinates Coordinates
        {
            get {return _coordinates; }
            set {_coordinates = value; }
        }

        public virtual double AntennaHeight
        {
            get {return _antennaHeight; }
            set {_antennaHeight = value; }
        }

        public virtual string Name
        {
            get { return _name; }
            set {_name = value; }
        }

        public virtual string Code
        {
            get {return _code; }
            set {_code = value; }
        }

        public virtual short StationIndex
        {
            get {return _stationIndex; }
            set {_stationIndex = value; }
        }

        /// <summary>
        /// The correction data source type of this instance.
        /// </summary>
        public override CorrectionDataSourceType Type
        {
            // Fixed for this class, so callers can tell this source apart from other correction
            // sources by its Type.
            get { return CorrectionDataSourceType.RadioBase; }
        }
    }
}
