namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// An observation of type <see cref="ObservationType.ExtendedDilutionOfPrecision"/>: the
    /// dilution of precision with time and geometric values.
    /// </summary>
    public interface IExtendedDilutionOfPrecisionObservation : IDilutionOfPrecisionObservation
    {
        /// <summary>
        /// Gets time dilution of precision (TDOP).
        /// </summary>
        double TDOP { get; }

        /// <summary>
        /// Gets geometric dilution of precision (GDOP).
        /// </summary>
        double GDOP { get; }
    }
}
