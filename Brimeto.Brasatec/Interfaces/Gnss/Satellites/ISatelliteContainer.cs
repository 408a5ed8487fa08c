using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// The satellites of one update.
    /// </summary>
    public interface ISatelliteContainer
    {
        /// <summary>
        /// Gets the satellites.
        /// </summary>
        IEnumerable<ISatellite> Satellites { get; }
    }
}
