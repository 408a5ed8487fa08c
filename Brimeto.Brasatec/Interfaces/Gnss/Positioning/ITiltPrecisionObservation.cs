namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// An observation of type <see cref="ObservationType.TiltPrecision"/>: the precision of the
    /// tilt.
    /// </summary>
    public interface ITiltPrecisionObservation : IObservation
    {
        /// <summary>
        /// Gets the pitch precision in radians.
        /// </summary>
        double PitchPrecision { get; }

        /// <summary>
        /// Gets the roll precision in radians.
        /// </summary>
        double RollPrecision { get; }

        /// <summary>
        /// Gets the yaw precision in radians.
        /// </summary>
        double YawPrecision { get; }
    }
}
