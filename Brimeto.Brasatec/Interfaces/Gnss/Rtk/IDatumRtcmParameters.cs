namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The datum transformation parameters received in RTCM messages.
    /// </summary>
    public interface IDatumRtcmParameters
    {
        /// <summary>
        /// Gets or sets the RTCM message number.
        /// </summary>
        int MessageNumber { get; set; }

        /// <summary>
        /// Gets or sets the length of the source datum name.
        /// </summary>
        int SourceNameCounter { get; set; }

        /// <summary>
        /// Gets or sets the source datum name.
        /// </summary>
        string SourceName { get; set; }

        /// <summary>
        /// Gets or sets the key of the source datum.
        /// </summary>
        string SourceKey { get; set; }

        /// <summary>
        /// Gets or sets the length of the target datum name.
        /// </summary>
        int TargetNameCounter { get; set; }

        /// <summary>
        /// Gets or sets the target datum name.
        /// </summary>
        string TargetName { get; set; }

        /// <summary>
        /// Gets or sets the key of the target datum.
        /// </summary>
        string TargetKey { get; set; }

        /// <summary>
        /// Gets or sets the system identification number.
        /// </summary>
        int SystemIDNumber { get; set; }

        /// <summary>
        /// Gets or sets the transformation messages involved.
        /// </summary>
        int InvolvedTransformationMessages { get; set; }

        /// <summary>
        /// Gets or sets the tectonic plate number.
        /// </summary>
        int PlateNumber { get; set; }

        /// <summary>
        /// Gets or sets how the transformation is computed.
        /// </summary>
        RtcmDatumCalculationType ComputationIndicator { get; set; }

        /// <summary>
        /// Gets or sets the kind of heights.
        /// </summary>
        RtcmHeightIndicationType HeightIndicator { get; set; }

        /// <summary>
        /// Gets or sets the latitude of the origin of the valid area.
        /// </summary>
        double ValidAreaLatOrigin { get; set; }

        /// <summary>
        /// Gets or sets the longitude of the origin of the valid area.
        /// </summary>
        double ValidAreaLongOrigin { get; set; }

        /// <summary>
        /// Gets or sets the latitude extent of the valid area.
        /// </summary>
        double ValidAreaLatExtents { get; set; }

        /// <summary>
        /// Gets or sets the longitude extent of the valid area.
        /// </summary>
        double ValidAreaLongExtents { get; set; }

        /// <summary>
        /// Gets or sets the translation in X.
        /// </summary>
        double DX { get; set; }

        /// <summary>
        /// Gets or sets the translation in Y.
        /// </summary>
        double DY { get; set; }

        /// <summary>
        /// Gets or sets the translation in Z.
        /// </summary>
        double DZ { get; set; }

        /// <summary>
        /// Gets or sets the rotation about X.
        /// </summary>
        double RX { get; set; }

        /// <summary>
        /// Gets or sets the rotation about Y.
        /// </summary>
        double RY { get; set; }

        /// <summary>
        /// Gets or sets the rotation about Z.
        /// </summary>
        double RZ { get; set; }

        /// <summary>
        /// Gets or sets the scale correction.
        /// </summary>
        double SF { get; set; }

        /// <summary>
        /// Gets or sets the X coordinate of the Molodensky-Badekas point.
        /// </summary>
        double MoloBadekasX { get; set; }

        /// <summary>
        /// Gets or sets the Y coordinate of the Molodensky-Badekas point.
        /// </summary>
        double MoloBadekasY { get; set; }

        /// <summary>
        /// Gets or sets the Z coordinate of the Molodensky-Badekas point.
        /// </summary>
        double MoloBadekasZ { get; set; }

        /// <summary>
        /// Gets or sets the semi-major axis of the source ellipsoid.
        /// </summary>
        double SourceSemiMajorAxis { get; set; }

        /// <summary>
        /// Gets or sets the semi-minor axis of the source ellipsoid.
        /// </summary>
        double SourceSemiMinorAxis { get; set; }

        /// <summary>
        /// Gets or sets the semi-major axis of the target ellipsoid.
        /// </summary>
        double TargetSemiMajorAxis { get; set; }

        /// <summary>
        /// Gets or sets the semi-minor axis of the target ellipsoid.
        /// </summary>
        double TargetSemiMinorAxis { get; set; }

        /// <summary>
        /// Gets or sets the horizontal quality of the 7-parameter transformation.
        /// </summary>
        int Horz7PQualityIndicator { get; set; }

        /// <summary>
        /// Gets or sets the vertical quality of the 7-parameter transformation.
        /// </summary>
        int Vert7PQualityIndicator { get; set; }
    }
}
