namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A tectonic plate. Values without a name are plates known by number only.
    /// </summary>
    public enum TectonicPlate
    {
        /// <summary>
        /// No plate.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// The North American plate.
        /// </summary>
        NA
    }
}
