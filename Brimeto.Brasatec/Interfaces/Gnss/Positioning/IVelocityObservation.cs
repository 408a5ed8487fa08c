namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// An observation of type <see cref="ObservationType.Velocity"/>: the velocity.
    /// </summary>
    public interface IVelocityObservation : IObservation
    {
        /// <summary>
        /// Gets the heading of velocity in radians. If positional horizontal
        /// radial velocity is equal to zero, then the heading is set to 0.0
        /// </summary>
        double Heading { get; }

        /// <summary>
        /// Gets the signed local horizontal radial velocity in m/s.
        /// </summary>
        double Horizontal { get; }

        /// <summary>
        /// Gets the vertical radial velocity in m/s. Positive, when sat in up direction, negative in down direction.
        /// </summary>
        double Vertical { get; }
    }
}
