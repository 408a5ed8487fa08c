namespace Brimeto.Brasatec.Interfaces.Tilt
{
    /// <summary>
    /// The tilt of the sensor in the directions of the trunnion axis and of the line of sight.
    /// </summary>
    public class LevelTilt
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LevelTilt"/> class.
        /// </summary>
        /// <param name="state">The tilt state.</param>
        /// <param name="trunnion">The tilt along the trunnion axis in radians.</param>
        /// <param name="sighting">The tilt along the line of sight in radians.</param>
        public LevelTilt(TiltState state, double trunnion, double sighting)
        {
            State = state;
            Trunnion = trunnion;
            Sighting = sighting;
        }

        /// <summary>
        /// Gets the tilt state.
        /// </summary>
        public TiltState State { get; private set; }

        /// <summary>
        /// Gets the tilt along the trunnion axis in radians.
        /// </summary>
        public double Trunnion { get; private set; }

        /// <summary>
        /// Gets the tilt along the line of sight in radians.
        /// </summary>
        public double Sighting { get; private set; }
    }
}
