namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// An observation of type <see cref="ObservationType.DilutionOfPrecision"/>: the dilution of
    /// precision.
    /// </summary>
    public interface IDilutionOfPrecisionObservation : IObservation
    {
        /// <summary>
        /// Gets horizontal dilution of precision (HDOP).
        /// </summary>
        double HDOP { get; }

        /// <summary>
        /// Gets vertical dilution of precision (VDOP).
        /// </summary>
        double VDOP { get; }

        /// <summary>
        /// Gets positional dilution of precision (PDOP).
        /// </summary>
        double PDOP { get; }
    }
}
