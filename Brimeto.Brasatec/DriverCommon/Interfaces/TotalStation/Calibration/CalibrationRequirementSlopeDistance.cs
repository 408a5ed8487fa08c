namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Calibration
{
    using Brimeto.Brasatec.Interfaces.TotalStation.Calibration;

    /// <summary>
    /// CalibrationRequirementSlopeDistance is used to specify the slope distances towards the target
    /// when performing calibration setups.
    /// </summary>
    public class CalibrationRequirementSlopeDistance : ICalibrationRequirementSlopeDistance
    {
        /// <summary>
        /// Backing field for property SlopeDistanceMin.
        /// </summary>
        private double slopeDistanceMin;

        /// <summary>
        /// Backing field for property SlopeDistanceMax.
        /// </summary>
        private double slopeDistanceMax;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationRequirementSlopeDistance"/> class.
        /// </summary>
        /// <param name="slopeDistanceMin">
        /// Minimum slope distance towards the target.
        /// </param>
        /// <param name="slopeDistanceMax">
        /// Maximum slope distance towards the target.
        /// </param>
        public CalibrationRequirementSlopeDistance(double slopeDistanceMin, double slopeDistanceMax)
        {
            // Neither bound is checked against the other, so a minimum greater than the maximum is
            // accepted as given.
            this.SlopeDistanceMax = slopeDistanceMax;
            this.SlopeDistanceMin = slopeDistanceMin;
        }

        /// <summary>
        /// Calibration requirement type
        /// </summary>
        public Brimeto.Brasatec.Interfaces.Calibration.CalibrationRequirementType Type
        {
            get
            {
                // A fixed type tag lets consumers identify the requirement without casting to the
                // concrete class.
                return CalibrationRequirementTypeTotalstation.SlopeDistance;
            }
        }

        /// <summary>
        /// Gets the minimum slope distance towards the target.
        /// </summary>
        /// <value>
        /// Minimum slope distance towards the target.
        /// </value>
        public double SlopeDistanceMin
        {
            get
            {
                // Returned exactly as passed to the constructor.
                return this.slopeDistanceMin;
            }

            private set
            {
                this.slopeDistanceMin = value;
            }
        }

        /// <summary>
        /// Gets the maximum slope distance towards the target.
        /// </summary>
        /// <value>
        /// Maximum slope distance towards the target.
        /// </value>
        public double SlopeDistanceMax
        {
            get
            {
                // Returned exactly as passed to the constructor.
                return this.slopeDistanceMax;
            }

            private set
            {
                this.slopeDistanceMax = value;
            }
        }
    }
}
