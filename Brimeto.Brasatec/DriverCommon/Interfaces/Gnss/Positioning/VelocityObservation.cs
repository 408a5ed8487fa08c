namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    using Brimeto.Brasatec.Interfaces.Gnss.Positioning;

    /// <summary>
    /// The observation type for velocity.
    /// </summary>
    public class VelocityObservation : IVelocityObservation
    {
        /// <summary>
        /// The heading of velocity in radians. If positional horizontal 
        /// radial velocity is equal to zero, then the heading is set to 0.0
        /// </summary>
        private double heading;

        /// <summary>
        /// The signed local horizontal radial velocity in m/s.
        /// </summary>
        private double horizontal;

        /// <summary>
        /// The vertical radial velocity in m/s. Positive, when sat in up direction, negative in down direction. 
        /// </summary>
        private double vertical;

        /// <summary>
        /// Heading is in radians and is 0.0 when the horizontal speed is zero. Horizontal is a
        /// signed speed in m/s. Vertical is positive upward.
        /// </summary>
        public VelocityObservation(double heading, double horizontal, double vertical)
        {
            // Nothing is validated, so a non-zero heading combined with zero horizontal speed is
            // stored as given.
            Heading = heading;
            Horizontal = horizontal;
            Vertical = vertical;
        }

        /// <summary>
        /// Gets the observation type.
        /// </summary>
        public virtual ObservationType ObservationType 
        {
            // The property is virtual, so a subclass can report a different observation type.
            get { return ObservationType.Velocity; }
        }

        /// <summary>
        /// Gets the heading of velocity in radians. If positional horizontal 
        /// radial velocity is equal to zero, then the heading is set to 0.0
        /// </summary>
        public double Heading 
        {
            get { return this.heading; }
            private set { this.heading = value; }
        }

        /// <summary>
        /// Gets the signed local horizontal radial velocity in m/s.
        /// </summary>
        public double Horizontal 
        {
            get { return this.horizontal; }
            private set { this.horizontal = value; }
        }

        /// <summary>
        /// Gets the vertical radial velocity in m/s. Positive, when sat in up direction, negative in down direction.
        /// </summary>
        public double Vertical 
        {
            get { return this.vertical; }
            private set { this.vertical = value; }
        }
    }
}
