namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentErrors
{
    using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;

    /// <summary>
    /// Trunnion Axis Error class.
    /// </summary>
    public class TrunnionAxisError : ITrunnionAxisError
    {
        /// <summary>
        /// Backing field for property Angle.
        /// </summary>
        private double angle;

        /// <summary>
        /// Initializes a new instance of the <see cref="TrunnionAxisError"/> class.
        /// </summary>
        /// <param name="angle">
        /// Angle of error.
        /// </param>
        public TrunnionAxisError(double angle)
        {
            this.Angle = angle;
        }

        /// <summary>
        /// Gets or sets the trunnion axis error angle.
        /// </summary>
        /// <value>
        /// Trunnion axis error angle.
        /// </value>
        public double Angle
        {
            get
            {
                return this.angle;
            }

            // Unlike the other value types here, this setter is public, so instances, including
            // calibration results derived from this class, remain mutable.
            set
            {
                this.angle = value;
            }
        }
    }
}
