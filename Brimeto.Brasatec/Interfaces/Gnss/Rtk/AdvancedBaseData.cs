namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The additional data a reference station sends about itself.
    /// </summary>
    public class AdvancedBaseData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AdvancedBaseData"/> class.
        /// </summary>
        /// <param name="code">The code of the station.</param>
        /// <param name="antennaId">The identifier of the station antenna.</param>
        public AdvancedBaseData(string code, int antennaId)
        {
            this.Code = code;
            this.AntennaId = antennaId;
        }

        /// <summary>
        /// Gets the code of the station.
        /// </summary>
        public string Code { get; private set; }

        /// <summary>
        /// Gets the identifier of the station antenna.
        /// </summary>
        public int AntennaId { get; private set; }
    }
}
