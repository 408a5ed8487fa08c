namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The relation of a position to a tectonic plate.
    /// </summary>
    public class TectonicPlateInfo
    {
        /// <summary>
        /// Gets or sets a value indicating whether the position lies inside the plate.
        /// </summary>
        public bool Inside { get; set; }

        /// <summary>
        /// Gets or sets the plate.
        /// </summary>
        public TectonicPlate TectonicPlate { get; set; }

        /// <summary>
        /// Gets or sets the distance in meters from the position to the plate boundary; 0 inside
        /// the plate.
        /// </summary>
        public double Distance { get; set; }
    }
}
