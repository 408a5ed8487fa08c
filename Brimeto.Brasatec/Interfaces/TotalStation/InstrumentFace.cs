namespace Brimeto.Brasatec.Interfaces.TotalStation
{
    /// <summary>
    /// This enum contains the instrument faces.
    /// </summary>
    public enum InstrumentFace
    {
        /// <summary>
        /// Instrument face 1 mode
        /// </summary>
        Face1,

        /// <summary>
        /// Instrument face 2 mode
        /// </summary>
        Face2,
    }
}
