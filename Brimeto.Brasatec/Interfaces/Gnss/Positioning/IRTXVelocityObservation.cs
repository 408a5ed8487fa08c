namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// An observation of type <see cref="ObservationType.RTXVelocity"/>: the velocity computed from
    /// the RTX transformation.
    /// </summary>
    public interface IRTXVelocityObservation : IObservation
    {
        /// <summary>
        /// Gets the x.
        /// </summary>
        double X { get; }

        /// <summary>
        /// Gets the y.
        /// </summary>
        double Y { get; }

        /// <summary>
        /// Gets the z.
        /// </summary>
        double Z { get; }
    }
}
