namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Calibration
{
    using Brimeto.Brasatec.Interfaces.TotalStation.Calibration;

    /// <summary>
    /// Requirement for the vertical angle when measuring the calibration results.
    /// </summary>
    public class CalibrationRequirementVerticalAngle : ICalibrationRequirementVerticalAngle
    {
        /// <summary>
        /// Backing field for property VerticalAngleMin.
        /// </summary>
        private double verticalAngleMin;

        /// <summary>
        /// Backing field for property VerticalAngleMax.
        /// </summary>
        private double verticalAngleMax;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationRequirementVerticalAngle"/> class.
        /// </summary>
        /// <param name="verticalAngleMin">
        /// Minimum vertical angle towards the target.
        /// </param>
        /// <param name="verticalAngleMax">
        /// Maximum vertical angle towards the target.
        /// </param>
        public CalibrationRequirementVerticalAngle(double verticalAngleMin, double verticalAngleMax)
        {
            // The bounds are stored unvalidated, so a minimum greater than the maximum is accepted
            // as given.
            this.VerticalAngleMin = verticalAngleMin;
            this.VerticalAngleMax = verticalAngleMax;
        }

        /// <summary>
        /// Calibration requirement type
        /// </summary>
        public Brimeto.Brasatec.Interfaces.Calibration.CalibrationRequirementType Type
        {
            get
            {
                // A fixed type tag lets consumers identify this requirement without a type check.
                return CalibrationRequirementTypeTotalstation.VerticalAngle;
            }
        }

        /// <summary>
        /// Gets the minimum vertical angle towards the target.
        /// </summary>
        /// <value>
        /// Minimum vertical angle towards the target.
        /// </value>
        public double VerticalAngleMin
        {
            get
            {
                // Returned exactly as passed to the constructor.
                return this.verticalAngleMin;
            }

            private set
            {
                this.verticalAngleMin = value;
            }
        }

        /// <summary>
        /// Gets the maximum vertical angle towards the target.
        /// </summary>
        /// <value>
        /// Maximum vertical angle towards the target.
        /// </value>
        public double VerticalAngleMax
        {
            get
            {
                return this.verticalAngleMax;
            }

            private set
            {
                this.verticalAngleMax = value;
            }
        }
    }
}
