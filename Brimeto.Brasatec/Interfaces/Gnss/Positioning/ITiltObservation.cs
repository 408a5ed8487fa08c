namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// An observation of type <see cref="ObservationType.Tilt"/>: the tilt of the pole.
    /// </summary>
    public interface ITiltObservation : IObservation
    {
        /// <summary>
        /// Gets the pitch.
        /// </summary>
        double Pitch { get; }

        /// <summary>
        /// Gets the roll.
        /// </summary>
        double Roll { get; }

        /// <summary>
        /// Gets the yaw in radians. Equated with the direction of the antenna
        /// connector with respect to magnetic north. The reference of the value is undefined.
        /// </summary>
        double Yaw { get; }
    }
}
