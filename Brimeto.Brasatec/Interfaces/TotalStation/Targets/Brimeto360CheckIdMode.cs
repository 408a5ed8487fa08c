namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// This enum contains when the ID of a <see cref="IBrimeto360Target"/> is checked.
    /// </summary>
    public enum Brimeto360CheckIdMode
    {
        /// <summary>
        /// The ID is checked when searching.
        /// </summary>
        Search,

        /// <summary>
        /// The ID is checked when searching and measuring.
        /// </summary>
        SearchAndMeasure,

        /// <summary>
        /// The ID is checked always.
        /// </summary>
        Always,
    }
}
