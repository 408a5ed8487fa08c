namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentAccuracies
{
    using Brimeto.Brasatec.Interfaces.TotalStation.InstrumentAccuracies;

    /// <summary>
    /// Total station instrument accuracy.
    /// </summary>
    public class InstrumentAccuracyTotalStation : IInstrumentAccuracyTotalStation
    {
        /// <summary>
        /// Backing field for property HorizontalAngleAccuracy.
        /// </summary>
        private double horizontalAngleAccuracy;

        /// <summary>
        /// Backing field for property VerticalAngleAccuracy.
        /// </summary>
        private double verticalAngleAccuracy;

        /// <summary>
        /// Backing field for property EDMAccuracyAdditionConstant.
        /// </summary>
        private double eDMAccuracyAdditionConstant;

        /// <summary>
        /// Backing field for property EDMAccuracyScaleFactor.
        /// </summary>
        private double eDMAccuracyScaleFactor;

        /// <summary>
        /// Initializes a new instance of the <see cref="InstrumentAccuracyTotalStation"/> class.
        /// </summary>
        /// <param name="horizontalAngleAccuracy">
        /// Horizontal angle accuracy.
        /// </param>
        /// <param name="verticalAngleAccuracy">
        /// Vertical angle accuracy.
        /// </param>
        /// <param name="edmAccuracyConstant">
        /// EDM addition constant.
        /// </param>
        /// <param name="edmAccuracyScaleFactor">
        /// EDM scale factor.
        /// </param>
        public InstrumentAccuracyTotalStation(double horizontalAngleAccuracy, double verticalAngleAccuracy, double edmAccuracyConstant, double edmAccuracyScaleFactor)
        {
            // All four values are stored unvalidated and cannot be changed after construction,
            // since the setters are private.
            this.HorizontalAngleAccuracy = horizontalAngleAccuracy;
            this.VerticalAngleAccuracy = verticalAngleAccuracy;
            // The constructor parameter is named edmAccuracyConstant, but it fills
            // EDMAccuracyAdditionConstant.
            this.EDMAccuracyAdditionConstant = edmAccuracyConstant;
            // Stored alongside the addition constant; the two are separate terms and neither is
            // derived from the other.
            this.EDMAccuracyScaleFactor = edmAccuracyScaleFactor;
        }

        /// <summary>
        /// Gets the horizontal angle accuracy.
        /// </summary>
        /// <value>
        /// Horizontal angle accuracy.
        /// </value>
        public double HorizontalAngleAccuracy
        {
            get
            {
                // Returned as stored, in whatever angular unit the driver supplied.
                return this.horizontalAngleAccuracy;
            }

            private set
            {
                this.horizontalAngleAccuracy = value;
            }
        }

        /// <summary>
        /// Gets the vertical angle accuracy.
        /// </summary>
        /// <value>
        /// Vertical angle accuracy.
        /// </value>
        public double VerticalAngleAccuracy
        {
            get
            {
                return this.verticalAngleAccuracy;
            }

            private set
            {
                this.verticalAngleAccuracy = value;
            }
        }

        /// <summary>
        /// Gets the EDM accuracy addition constant.
        /// </summary>
        /// <value>
        /// EDM accuracy addition constant.
        /// </value>
        public double EDMAccuracyAdditionConstant
        {
            get
            {
                // Kept in the unit the driver supplied; no conversion is applied.
                return this.eDMAccuracyAdditionConstant;
            }

            private set
            {
                this.eDMAccuracyAdditionConstant = value;
            }
        }

        /// <summary>
        /// Gets the EDM accuracy scale factor.
        /// </summary>
        /// <value>
        /// EDM accuracy scale factor.
        /// </value>
        public double EDMAccuracyScaleFactor
        {
            get
            {
                // Kept in the unit the driver supplied; no conversion is applied.
                return this.eDMAccuracyScaleFactor;
            }

            private set
            {
                this.eDMAccuracyScaleFactor = value;
            }
        }
    }
}
