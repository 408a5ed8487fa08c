namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentErrors
{
    using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;

    /// <summary>
    /// Value class representing collimation error.
    /// </summary>
    public abstract class CollimationErrorBase : ICollimationError
    {
        /// <summary>
        /// Backing field for property HorizontalAngle.
        /// </summary>
        private double horizontalAngle;

        /// <summary>
        /// Backing field for property VerticalAngle.
        /// </summary>
        private double verticalAngle;

        /// <summary>
        /// Initializes a new instance of the <see cref="CollimationErrorBase"/> class.
        /// </summary>
        /// <param name="horizontalAngle">
        /// Collimation error (horizontal angle).
        /// </param>
        /// <param name="verticalAngle">
        /// Collimation error (vertical angle).
        /// </param>
        protected CollimationErrorBase(double horizontalAngle, double verticalAngle)
        {
            // Both setters are private and independent, so the assignment order does not matter
            // and subclasses cannot change the values afterwards.
            this.VerticalAngle = verticalAngle;
            this.HorizontalAngle = horizontalAngle;
        }

        /// <summary>
        /// Gets the horizontal angle.
        /// </summary>
        /// <value>
        /// Collimation error (horizontal angle).
        /// </value>
        public double HorizontalAngle
        {
            get
            {
                // Shared by every collimation error subclass, which only add a marker interface or
                // a result type.
                return this.horizontalAngle;
            }

            private set
            {
                this.horizontalAngle = value;
            }
        }

        /// <summary>
        /// Gets the vertical angle.
        /// </summary>
        /// <value>
        /// Collimation error (vertical angle).
        /// </value>
        public double VerticalAngle
        {
            get
            {
                // Returned as stored, with no unit conversion.
                return this.verticalAngle;
            }

            private set
            {
                this.verticalAngle = value;
            }
        }
    }
}
