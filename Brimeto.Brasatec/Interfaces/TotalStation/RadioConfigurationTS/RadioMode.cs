namespace Brimeto.Brasatec.Interfaces.TotalStation.RadioConfigurationTS
{
    /// <summary>
    /// This enum contains the radio modes of the total station instrument.
    /// </summary>
    public enum RadioMode
    {
        /// <summary>
        /// The radio sends packets of fixed length.
        /// </summary>
        FixLength,
    }
}
