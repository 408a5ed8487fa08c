using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Gnss.Satellites;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// The satellites of one update.
    /// </summary>
    public class SatelliteContainer : ISatelliteContainer
    {
        /// <summary>
        /// The satellites.
        /// </summary>
        private readonly List<ISatellite> satellites = new List<ISatellite>();

        /// <summary>
        /// Adds a satellite.
        /// </summary>
        /// <param name="satellite">The satellite.</param>
        public void Add(ISatellite satellite)
        {
            this.satellites.Add(satellite);
        }

        /// <summary>
        /// Gets the satellites.
        /// </summary>
        public IEnumerable<ISatellite> Satellites
        {
            get { return this.satellites; }
        }
    }
}
