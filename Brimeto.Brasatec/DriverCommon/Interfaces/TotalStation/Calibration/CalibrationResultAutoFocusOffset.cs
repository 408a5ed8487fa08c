namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Calibration
{
    using Brimeto.Brasatec.Interfaces.TotalStation.Calibration;

    /// <summary>
    /// Auto focus/local Offset, due to difference in distance measured compared to expected result
    /// </summary>
    public class CalibrationResultAutoFocusOffset : ICalibrationResultAutoFocusOffset
    {
        /// <summary>
        /// Backing field for property OffsetFace1.
        /// </summary>
        private double offsetFace1;

        /// <summary>
        /// Backing field for property OffsetFace2.
        /// </summary>
        private double offsetFace2;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationResultAutoFocusOffset"/> class.
        /// </summary>
        /// <param name="offsetFace1">
        /// Offset face 1 position.
        /// </param>
        /// <param name="offsetFace2">
        /// Offset face 2 position.
        /// </param>
        public CalibrationResultAutoFocusOffset(double offsetFace1, double offsetFace2)
        {
            // Each telescope face has its own offset; the two are stored separately and not
            // combined.
            this.OffsetFace1 = offsetFace1;
            this.OffsetFace2 = offsetFace2;
        }

        /// <summary>
        /// Gets the offset face 1 position.
        /// </summary>
        /// <value>
        /// Offset face 1 position.
        /// </value>
        public double OffsetFace1
        {
            get
            {
                // Returned exactly as passed to the constructor.
                return this.offsetFace1;
            }

            private set
            {
                this.offsetFace1 = value;
            }
        }

        /// <summary>
        /// Gets the offset face 2 position.
        /// </summary>
        /// <value>
        /// Offset face 2 position.
        /// </value>
        public double OffsetFace2
        {
            get
            {
                return this.offsetFace2;
            }

            private set
            {
                this.offsetFace2 = value;
            }
        }

        /// <summary>
        /// Gets the calibration result type
        /// </summary>
        public Brimeto.Brasatec.Interfaces.Calibration.CalibrationResultType CalibrationResultType
        {
            get
            {
                // A fixed tag identifies this result type without casting to the concrete class.
                return CalibrationResultTypeTotalStation.AutoFocusOffset;
            }
        }
    }
}
