namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// SatellitesObservation driver implementation
    /// </summary>
    public class SatellitesObservation : Brimeto.Brasatec.Interfaces.Gnss.Positioning.ISatellitesObservation
    {
        /// <summary>
        /// Creates a new <see cref="SatellitesObservation"/>
        /// </summary>
        /// <param name="numberOfSatellites">Number of satellites</param>
        public SatellitesObservation(int numberOfSatellites)
        {
            // Stored as given; zero or negative counts are not rejected and are passed on
            // unchanged.
            this.NumberOfSatellites = numberOfSatellites;
        }

        /// <inheritdoc/>
        public Brimeto.Brasatec.Interfaces.Gnss.Positioning.ObservationType ObservationType
        {
            // Constant tag so listeners can switch on ObservationType to find the satellite count.
            get { return Brimeto.Brasatec.Interfaces.Gnss.Positioning.ObservationType.Satellites; }
        }

        /// <inheritdoc/>
        public int NumberOfSatellites { get; private set; }
    }
}
