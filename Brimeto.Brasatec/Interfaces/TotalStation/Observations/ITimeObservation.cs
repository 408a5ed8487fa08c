using System;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// The interface contains a UTC timestamp for an observation.
    /// </summary>
    public interface ITimeObservation : IObservation
    {
        /// <summary>
        /// Gets the time observation.
        /// </summary>
        DateTime TimeUtc
        {
            // The timestamp is in UTC, not local time.
            get;
        }
    }
}
