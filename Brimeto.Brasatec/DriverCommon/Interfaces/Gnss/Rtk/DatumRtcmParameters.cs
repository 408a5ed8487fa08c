using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The datum transformation parameters received in RTCM messages.
    /// </summary>
    public class DatumRtcmParameters : IDatumRtcmParameters
    {
        /// <summary>
        /// Gets or sets the RTCM message number.
        /// </summary>
        public int MessageNumber { get; set; }

        /// <summary>
        /// Gets or sets the length of the source datum name.
        /// </summary>
        public int SourceNameCounter { get; set; }

        /// <summary>
        /// Gets or sets the source datum name.
        /// </summary>
        public string SourceName { get; set; }

        /// <summary>
        /// Gets or sets the key of the source datum.
        /// </summary>
        public string SourceKey { get; set; }

        /// <summary>
        /// Gets or sets the length of the target datum name.
        /// </summary>
        public int TargetNameCounter { get; set; }

        /// <summary>
        /// Gets or sets the target datum name.
        /// </summary>
        public string TargetName { get; set; }

        /// <summary>
        /// Gets or sets the key of the target datum.
        /// </summary>
        public string TargetKey { get; set; }

        /// <summary>
        /// Gets or sets the system identification number.
        /// </summary>
        public int SystemIDNumber { get; set; }

        /// <summary>
        /// Gets or sets the transformation messages involved.
        /// </summary>
        public int InvolvedTransformationMessages { get; set; }

        /// <summary>
        /// Gets or sets the tectonic plate number.
        /// </summary>
        public int PlateNumber { get; set; }

        /// <summary>
        /// Gets or sets how the transformation is computed.
        /// </summary>
        public RtcmDatumCalculationType ComputationIndicator { get; set; }

        /// <summary>
        /// Gets or sets the kind of heights.
        /// </summary>
        public RtcmHeightIndicationType HeightIndicator { get; set; }

        /// <summary>
        /// Gets or sets the latitude of the origin of the valid area.
        /// </summary>
        public double ValidAreaLatOrigin { get; set; }

        /// <summary>
        /// Gets or sets the longitude of the origin of the valid area.
        /// </summary>
        public double ValidAreaLongOrigin { get; set; }

        /// <summary>
        /// Gets or sets the latitude extent of the valid area.
        /// </summary>
        public double ValidAreaLatExtents { get; set; }

        /// <summary>
        /// Gets or sets the longitude extent of the valid area.
        /// </summary>
        public double ValidAreaLongExtents { get; set; }

        /// <summary>
        /// Gets or sets the translation in X.
        /// </summary>
        public double DX { get; set; }

        /// <summary>
        /// Gets or sets the translation in Y.
        /// </summary>
        public double DY { get; set; }

        /// <summary>
        /// Gets or sets the translation in Z.
        /// </summary>
        public double DZ { get; set; }

        /// <summary>
        /// Gets or sets the rotation about X.
        /// </summary>
        public double RX { get; set; }

        /// <summary>
        /// Gets or sets the rotation about Y.
        /// </summary>
        public double RY { get; set; }

        /// <summary>
        /// Gets or sets the rotation about Z.
        /// </summary>
        public double RZ { get; set; }

        /// <summary>
        /// Gets or sets the scale correction.
        /// </summary>
        public double SF { get; set; }

        /// <summary>
        /// Gets or sets the X coordinate of the Molodensky-Badekas point.
        /// </summary>
        public double MoloBadekasX { get; set; }

        /// <summary>
        /// Gets or sets the Y coordinate of the Molodensky-Badekas point.
        /// </summary>
        public double MoloBadekasY { get; set; }

        /// <summary>
        /// Gets or sets the Z coordinate of the Molodensky-Badekas point.
        /// </summary>
        public double MoloBadekasZ { get; set; }

        /// <summary>
        /// Gets or sets the semi-major axis of the source ellipsoid.
        /// </summary>
        public double SourceSemiMajorAxis { get; set; }

        /// <summary>
        /// Gets or sets the semi-minor axis of the source ellipsoid.
        /// </summary>
        public double SourceSemiMinorAxis { get; set; }

        /// <summary>
        /// Gets or sets the semi-major axis of the target ellipsoid.
        /// </summary>
        public double TargetSemiMajorAxis { get; set; }

        /// <summary>
        /// Gets or sets the semi-minor axis of the target ellipsoid.
        /// </summary>
        public double TargetSemiMinorAxis { get; set; }

        /// <summary>
        /// Gets or sets the horizontal quality of the 7-parameter transformation.
        /// </summary>
        public int Horz7PQualityIndicator { get; set; }

        /// <summary>
        /// Gets or sets the vertical quality of the 7-parameter transformation.
        /// </summary>
        public int Vert7PQualityIndicator { get; set; }
    }
}
