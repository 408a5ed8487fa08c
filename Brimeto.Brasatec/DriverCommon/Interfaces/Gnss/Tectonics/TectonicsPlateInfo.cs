using System;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Tectonics
{
    /// <summary>
    /// The tectonic plate information result.
    /// </summary>
    public struct TectonicsPlateInfo
    {
        /// <summary>
        /// The id of the plate that contains or is closest to the specified position.
        /// </summary>
        public Int32 Plate;

        /// <summary>
        /// Indicates whether the specified position is within the tectonic plate.
        /// </summary>
        public bool Inside;

        /// <summary>
        /// The distance from the nearest plate boundary to the specified position.
        /// If this position is found inside a tectonic plate, the distance is set to 0.
        /// If the value is greater than 50,000, no plate boundary has been located within that distance.
        /// </summary>
        public double Distance;

        /// <summary>
        /// Specifies the data source of the plate, on a scale from 1 to 4, 
        /// where a value of 4 is the most precise.
        /// </summary>
        public Byte Rank;
        
        /// <summary>
        /// Specifies whether the database rank of the tectonic plate is deemed to be accurate enough.
        /// To be 'considered', a plate must have a database rank of either 3 or 4, where 4 would be a plate
        /// with plenty of SSC domes within and located on the inside of the plate.
        /// </summary>
        public bool Accurate;
    }
}
