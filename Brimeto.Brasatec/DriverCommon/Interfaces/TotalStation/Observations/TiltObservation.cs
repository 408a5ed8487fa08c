namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

    /// <summary>
    /// Tilt observation (trunnion and sighting).
    /// </summary>
    public class TiltObservation : ITiltObservation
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
        /// Initializes a new instance of the <see cref="TiltObservation"/> class.
        /// </summary>
        /// <param name="trunnion">
        /// Trunnion value (rad).
        /// </param>
        /// <param name="sighting">
        /// Sighting value (rad).
        /// </param>
        public TiltObservation(double trunnion, double sighting)
        {
            // Both values are expected in radians, and the private setters keep the instance
            // immutable after construction.
            this.Trunnion = trunnion;
            this.Sighting = sighting;
        }

        /// <summary>
        /// Gets the trunnion value.
        /// </summary>
        /// <value>
        /// Trunnion value (rad).
        /// </value>
        public double Trunnion
        {
            get
            {
                // The value is returned exactly as the instrument reported it, with no unit
                // conversion.
                return this.trunnion;
            }

            private set
            {
                this.trunnion = value;
            }
        }

        /// <summary>
        /// Gets the sighting value.
        /// </summary>
        /// <value>
        /// Sighting value (rad).
        /// </value>
        public double Sighting
        {
            get
            {
                return this.sighting;
            }

            private set
            {
                this.sighting = value;
            }
        }
    }
}
