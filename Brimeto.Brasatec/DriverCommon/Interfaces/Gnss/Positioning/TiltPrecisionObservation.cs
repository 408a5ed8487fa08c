namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    using Brimeto.Brasatec.Interfaces.Gnss.Positioning;

    /// <summary>
    /// Contains the precision of the horizontal tilt of the antenna phase centre
    /// </summary>
    public class TiltPrecisionObservation : ITiltPrecisionObservation
    {
        /// <summary>
        /// The pitch precision in radians.
        /// </summary>
        private double pitchPrecision;

        /// <summary>
        /// The roll precision in radians.
        /// </summary>
        private double rollPrecision;

        /// <summary>
        /// The yaw precision in radians.
        /// </summary>
        private double yawPrecision;

        /// <summary>
        /// Gets the observation type.
        /// </summary>
        public ObservationType ObservationType 
        {
            // The type is fixed and separate from Tilt, so precision and tilt values arrive as
            // distinct observations.
            get { return ObservationType.TiltPrecision; }
        }

        /// <summary>
        /// Gets or sets the pitch precision in radians.
        /// </summary>
        public double PitchPrecision 
        {
            // Radians and not range-checked; a precision of 0.01 is about 0.57 degrees.
            get {  return this.pitchPrecision; }
            set { this.pitchPrecision = value; }
        }

        /// <summary>
        /// Gets or sets the roll precision in radians.
        /// </summary>
        public double RollPrecision 
        {
            get { return this.rollPrecision; }
            set { this.rollPrecision = value; }
        }

        /// <summary>
        /// Gets or sets the yaw precision in radians.
        /// </summary>
        public double YawPrecision 
        {
            get { return this.yawPrecision; }
            set { this.yawPrecision = value; }
        }
    }
}
