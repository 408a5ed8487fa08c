using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// The satellite mask: which satellites the receiver tracks and uses.
    /// </summary>
    public class SatelliteMask
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SatelliteMask"/> class.
        /// </summary>
        /// <param name="parameters">The mask parameters.</param>
        public SatelliteMask(IEnumerable<ISatelliteMaskParameter> parameters)
        {
            this.Parameters = parameters;
        }

        /// <summary>
        /// Gets the mask parameters.
        /// </summary>
        public IEnumerable<ISatelliteMaskParameter> Parameters { get; private set; }
    }
}
