namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// A resolution preset of the scanner, from the coarsest to the finest.
    /// </summary>
    public enum PresetType
    {
        /// <summary>
        /// The coarsest preset.
        /// </summary>
        Coarse,

        /// <summary>
        /// The normal preset.
        /// </summary>
        Normal,

        /// <summary>
        /// The fine preset.
        /// </summary>
        Fine,

        /// <summary>
        /// The finest preset.
        /// </summary>
        SuperFine
    }
}
