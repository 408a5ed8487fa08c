namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The reference station that sends the correction data.
    /// </summary>
    public class ReferenceStation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReferenceStation"/> class.
        /// </summary>
        /// <param name="coordinates">The position of the station.</param>
        /// <param name="name">The name of the station.</param>
        /// <param name="id">The identifier of the station.</param>
        /// <param name="antennaHeight">The antenna height in meters.</param>
        /// <param name="advancedBaseData">The additional data of the station, or <c>null</c>.</param>
        public ReferenceStation(Coordinates coordinates, string name, int id, double antennaHeight, AdvancedBaseData advancedBaseData)
        {
            this.Coordinates = coordinates;
            this.Name = name;
            this.ID = id;
            this.AntennaHeight = antennaHeight;
            this.AdvancedBaseData = advancedBaseData;
        }

        /// <summary>
        /// Gets the position of the station.
        /// </summary>
        public Coordinates Coordinates { get; private set; }

        /// <summary>
        /// Gets the name of the station.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the identifier of the station.
        /// </summary>
        public int ID { get; private set; }

        /// <summary>
        /// Gets the antenna height in meters.
        /// </summary>
        public double AntennaHeight { get; private set; }

        /// <summary>
        /// Gets the additional data of the station, or <c>null</c>.
        /// </summary>
        public AdvancedBaseData AdvancedBaseData { get; private set; }
    }
}
