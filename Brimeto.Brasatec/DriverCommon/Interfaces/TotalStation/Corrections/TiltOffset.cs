namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Corrections
{
    using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;

    /// <summary>
    /// Tilt offset.
    /// </summary>
    public class TiltOffset : ITiltOffset
    {
        /// <summary>
        /// Backing field for property Trunnion.
        /// </summary>
        private double trunnion;

        /// <summary>
        /// Backing field for property Sighting.
        /// </summary>
        private double sighting;

        /// <summary>
        /// Initializes a new instance of the <see cref="TiltOffset"/> class.
        /// </summary>
        /// <param name="trunnion">
        /// Trunnion axis tilt.
        /// </param>
        /// <param name="sighting">
        /// Sighting collimation tilt.
        /// </param>
        public TiltOffset(double trunnion, double sighting)
        {
            // The setters are independent, so assigning Sighting before Trunnion has no effect on
            // the result.
            this.Sighting = sighting;
            this.Trunnion = trunnion;
        }

        /// <summary>
        /// Gets the trunnion tilt.
        /// </summary>
        /// <value>
        /// Trunnion tilt.
        /// </value>
        public double Trunnion
        {
            get
            {
                // Returned unchanged; the instance is immutable once constructed.
                return this.trunnion;
            }

            private set
            {
                this.trunnion = value;
            }
        }

        /// <summary>
        /// Gets sighting collimation tilt.
        /// </summary>
        /// <value>
        /// Sighting collimation tilt.
        /// </value>
        public double Sighting
        {
            get
            {
                // Returned unchanged; the instance is immutable once constructed.
                return this.sighting;
            }

            private set
            {
                this.sighting = value;
            }
        }
    }
}
