namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The type of an observation. Each static field is the key of one observation kind.
    /// </summary>
    public class ObservationType
    {
        /// <summary>
        /// Key of <see cref="ICoordinateObservation"/>: the position.
        /// </summary>
        public static readonly ObservationType<ICoordinateObservation> Coordinate = new ObservationType<ICoordinateObservation>("Coordinate");

        /// <summary>
        /// Key of <see cref="ICorrectionAgeObservation"/>: the age of the correction data.
        /// </summary>
        public static readonly ObservationType<ICorrectionAgeObservation> CorrectionAge = new ObservationType<ICorrectionAgeObservation>("CorrectionAge");

        /// <summary>
        /// Key of <see cref="IDilutionOfPrecisionObservation"/>: the dilution of precision.
        /// </summary>
        public static readonly ObservationType<IDilutionOfPrecisionObservation> DilutionOfPrecision = new ObservationType<IDilutionOfPrecisionObservation>("DilutionOfPrecision");

        /// <summary>
        /// Key of <see cref="IEpochObservation"/>: the epoch counter.
        /// </summary>
        public static readonly ObservationType<IEpochObservation> Epoch = new ObservationType<IEpochObservation>("Epoch");

        /// <summary>
        /// Key of <see cref="IExtendedDilutionOfPrecisionObservation"/>: the dilution of precision
        /// with time and geometric values.
        /// </summary>
        public static readonly ObservationType<IExtendedDilutionOfPrecisionObservation> ExtendedDilutionOfPrecision = new ObservationType<IExtendedDilutionOfPrecisionObservation>("ExtendedDilutionOfPrecision");

        /// <summary>
        /// Key of <see cref="IGeoidUndulationObservation"/>: the geoid undulation.
        /// </summary>
        public static readonly ObservationType<IGeoidUndulationObservation> GeoidUndulation = new ObservationType<IGeoidUndulationObservation>("GeoidUndulation");

        /// <summary>
        /// Key of <see cref="IGpsTimeObservation"/>: the GPS time of the epoch.
        /// </summary>
        public static readonly ObservationType<IGpsTimeObservation> GpsTime = new ObservationType<IGpsTimeObservation>("GpsTime");

        /// <summary>
        /// Key of <see cref="IGroundCoordinateObservation"/>: the position of the ground point
        /// below a tilted pole.
        /// </summary>
        public static readonly ObservationType<IGroundCoordinateObservation> GroundCoordinate = new ObservationType<IGroundCoordinateObservation>("GroundCoordinate");

        /// <summary>
        /// Key of <see cref="IGroundPrecisionObservation"/>: the precision of the ground point.
        /// </summary>
        public static readonly ObservationType<IGroundPrecisionObservation> GroundPrecision = new ObservationType<IGroundPrecisionObservation>("GroundPrecision");

        /// <summary>
        /// Key of <see cref="IHDSolutionTypeObservation"/>: the HD solution type.
        /// </summary>
        public static readonly ObservationType<IHDSolutionTypeObservation> HDSolutionType = new ObservationType<IHDSolutionTypeObservation>("HDSolutionType");

        /// <summary>
        /// Key of <see cref="IMagneticDisturbanceObservation"/>: the disturbance of the
        /// magnetometer.
        /// </summary>
        public static readonly ObservationType<IMagneticDisturbanceObservation> MagneticDisturbance = new ObservationType<IMagneticDisturbanceObservation>("MagneticDisturbance");

        /// <summary>
        /// Key of <see cref="IPositionSigmaObservation"/>: the position sigmas and error ellipse.
        /// </summary>
        public static readonly ObservationType<IPositionSigmaObservation> PositionSigma = new ObservationType<IPositionSigmaObservation>("PositionSigma");

        /// <summary>
        /// Key of <see cref="IPrecisionObservation"/>: the horizontal and vertical precision.
        /// </summary>
        public static readonly ObservationType<IPrecisionObservation> Precision = new ObservationType<IPrecisionObservation>("Precision");

        /// <summary>
        /// Key of <see cref="IRTXPositionTypeObservation"/>: the RTX position type.
        /// </summary>
        public static readonly ObservationType<IRTXPositionTypeObservation> RTXPositioningType = new ObservationType<IRTXPositionTypeObservation>("RTXPositioningType");

        /// <summary>
        /// Key of <see cref="IRTXVelocityObservation"/>: the velocity computed from the RTX
        /// transformation.
        /// </summary>
        public static readonly ObservationType<IRTXVelocityObservation> RTXVelocity = new ObservationType<IRTXVelocityObservation>("RTXVelocity");

        /// <summary>
        /// Key of <see cref="IRatioAtInitializationObservation"/>: the ratio at RTK initialization.
        /// </summary>
        public static readonly ObservationType<IRatioAtInitializationObservation> RatioAtInitialization = new ObservationType<IRatioAtInitializationObservation>("RatioAtInitialization");

        /// <summary>
        /// Key of <see cref="IReferenceSourceObservation"/>: the position before the datum
        /// transformation.
        /// </summary>
        public static readonly ObservationType<IReferenceSourceObservation> ReferenceSource = new ObservationType<IReferenceSourceObservation>("ReferenceSource");

        /// <summary>
        /// Key of <see cref="IReferenceSystemObservation"/>: the reference system of the position.
        /// </summary>
        public static readonly ObservationType<IReferenceSystemObservation> ReferenceSystem = new ObservationType<IReferenceSystemObservation>("ReferenceSystem");

        /// <summary>
        /// Key of <see cref="IRmsObservation"/>: the RMS value.
        /// </summary>
        public static readonly ObservationType<IRmsObservation> Rms = new ObservationType<IRmsObservation>("Rms");

        /// <summary>
        /// Key of <see cref="IRtkProgressObservation"/>: the RTK progress.
        /// </summary>
        public static readonly ObservationType<IRtkProgressObservation> RtkProgress = new ObservationType<IRtkProgressObservation>("RtkProgress");

        /// <summary>
        /// Key of <see cref="IRtkStatusObservation"/>: the RTK error status.
        /// </summary>
        public static readonly ObservationType<IRtkStatusObservation> RtkStatus = new ObservationType<IRtkStatusObservation>("RtkStatus");

        /// <summary>
        /// Key of <see cref="ISatellitesObservation"/>: the number of satellites used.
        /// </summary>
        public static readonly ObservationType<ISatellitesObservation> Satellites = new ObservationType<ISatellitesObservation>("Satellites");

        /// <summary>
        /// Key of <see cref="ISolutionTypeObservation"/>: the solution type.
        /// </summary>
        public static readonly ObservationType<ISolutionTypeObservation> SolutionType = new ObservationType<ISolutionTypeObservation>("SolutionType");

        /// <summary>
        /// Key of <see cref="ITiltObservation"/>: the tilt of the pole.
        /// </summary>
        public static readonly ObservationType<ITiltObservation> Tilt = new ObservationType<ITiltObservation>("Tilt");

        /// <summary>
        /// Key of <see cref="ITiltPrecisionObservation"/>: the precision of the tilt.
        /// </summary>
        public static readonly ObservationType<ITiltPrecisionObservation> TiltPrecision = new ObservationType<ITiltPrecisionObservation>("TiltPrecision");

        /// <summary>
        /// Key of <see cref="IVCVObservation"/>: the variance-covariance matrix.
        /// </summary>
        public static readonly ObservationType<IVCVObservation> VCV = new ObservationType<IVCVObservation>("VCV");

        /// <summary>
        /// Key of <see cref="IVelocityObservation"/>: the velocity.
        /// </summary>
        public static readonly ObservationType<IVelocityObservation> Velocity = new ObservationType<IVelocityObservation>("Velocity");

        /// <summary>
        /// The name of the key.
        /// </summary>
        private readonly string name;

        /// <summary>
        /// Initializes a new instance of the <see cref="ObservationType"/> class.
        /// </summary>
        /// <param name="name">The name of the key.</param>
        protected ObservationType(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Returns the name of the key.
        /// </summary>
        /// <returns>The name of the key.</returns>
        public override string ToString()
        {
            return this.name;
        }
    }
}
