using System.Collections.Generic;

using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// NTRIP VRS with position correction settings.
    /// </summary>
    public class CorrectionDataSourceNTRIPWithVRSPositionSettings : CorrectionDataSourceNTRIPSettings, ICorrectionDataSourceNTRIPWithVRSPositionSettings
    {
        /// <summary>
        /// Taken from the constructor, so the rover position is known from creation. It can still
        /// be replaced through the property.
        /// </summary>
        private Coordinates _coordinates;

        /// <summary>
        /// Initializes a new instance of the <see cref="CorrectionDataSourceNTRIPWithVRSPositionSettings"/> class.
        /// </summary>
        /// <param name="supportedCorrectionDataFormats"></param>
        /// <param name="coordinates"></param>
        public CorrectionDataSourceNTRIPWithVRSPositionSettings(IEnumerable<CorrectionDataFormat> supportedCorrectionDataFormats, Coordinates coordinates) : base(supportedCorrectionDataFormats)
        {
            _coordinates = coordinates;
        }

        /// <summary>
        /// The correction data source type of this instance.
        /// </summary>
        public override CorrectionDataSourceType Type
        {
            // This subtype keeps every plain NTRIP member and adds only the position, yet it
            // reports its own type value so callers can tell the two apart.
            get { return CorrectionDataSourceType.NTRIPWithVRSPosition; }
        }

        /// <summary>
        /// The setter stores any value, including null, with no validation and no change event.
        /// </summary>
        public virtual Coordinates Coordinates
        {
            get { return _coordinates; }
            set { _coordinates = value; }
        }
    }
}
