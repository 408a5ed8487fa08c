using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// The event data of a satellite update.
    /// </summary>
    public class SatelliteUpdateEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SatelliteUpdateEventArgs"/> class.
        /// </summary>
        /// <param name="satelliteContainer">The satellites.</param>
        public SatelliteUpdateEventArgs(ISatelliteContainer satelliteContainer)
        {
            this.SatelliteContainer = satelliteContainer;
        }

        /// <summary>
        /// Gets the satellites.
        /// </summary>
        public ISatelliteContainer SatelliteContainer { get; private set; }
    }
}
