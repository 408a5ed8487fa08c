namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// An observation of type <see cref="ObservationType.MagneticDisturbance"/>: the disturbance of
    /// the magnetometer.
    /// </summary>
    public interface IMagneticDisturbanceObservation : IObservation
    {
        /// <summary>
        /// Gets the magnetic direction disturbance.
        /// </summary>
        double MagneticDirectionDisturbance { get; }

        /// <summary>
        /// Gets the magnetic strength disturbance.
        /// </summary>
        double MagneticStrengthDisturbance { get; }
    }
}
