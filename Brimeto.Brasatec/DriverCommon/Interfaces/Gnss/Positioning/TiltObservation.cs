namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    using Brimeto.Brasatec.Interfaces.Gnss.Positioning;

    /// <summary>
    /// Contains the horizontal tilt of the antenna phase centre.
    /// </summary>
    public class TiltObservation : ITiltObservation
    {
        /// <summary>
        /// The pitch in radians, where positive is in the front of the antenna observed from above, when antenna connector is pointing north.
        /// </summary>
        private double pitch;

        /// <summary>
        /// The roll in radians, where positive is when right hand side is pointing downwards.
        /// </summary>
        private double roll;

        /// <summary>
        /// The yaw in radians. Equated with the direction of the antenna connector with respect to magnetic north. 
        /// </summary>
        private double yaw;

        /// <summary>
        /// Gets the observation type.
        /// </summary>
        public ObservationType ObservationType 
        {
            // The type is fixed, so consumers can use it to pick this class out of a mixed set of
            // observations.
            get { return ObservationType.Tilt; }
        }

        /// <summary>
        /// Gets or sets the pitch in radians, where positive is in the front of the antenna observed from above, when antenna connector is pointing north.
        /// </summary>
        public double Pitch 
        {
            // Radians. For example, a pitch of 0.1 is about 5.7 degrees of forward tilt.
            get { return this.pitch; }
            set { this.pitch = value; }
        }

        /// <summary>
        /// Gets or sets the roll in radians, where positive is when right hand side is pointing downwards.
        /// </summary>
        public double Roll 
        {
            get { return this.roll; }
            // The setter does no range check or wrapping; any double is stored as given.
            set { this.roll = value; }
        }
        
        /// <summary>
        /// Gets or sets the yaw in radians. Equated with the direction of the antenna 
        /// connector with respect to magnetic north. The reference of the value is undefined.
        /// </summary>
        public double Yaw 
        {
            // Yaw is relative to magnetic north and its reference is undefined, so it must not be
            // treated as a true heading.
            get { return this.yaw; }
            set { this.yaw = value; }
        }
    }
}
