using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// An observation of type <see cref="ObservationType.GpsTime"/>: the GPS time of the epoch.
    /// </summary>
    public interface IGpsTimeObservation : IObservation
    {
        /// <summary>
        /// Gets the gps time.
        /// </summary>
        DateTime GpsTime { get; }

        /// <summary>
        /// Gets the gps utc offset.
        /// </summary>
        int GpsUtcOffset { get; }
    }
}
