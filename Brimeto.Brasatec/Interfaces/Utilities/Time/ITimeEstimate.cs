using System;

namespace Brimeto.Brasatec.Interfaces.Utilities.Time
{
    /// <summary>
    /// The estimated duration of an operation (a scan, a panorama).
    /// </summary>
    public interface ITimeEstimate
    {
        /// <summary>
        /// Gets the time spent so far.
        /// </summary>
        TimeSpan TimeElapsed { get; }

        /// <summary>
        /// Gets the time still needed.
        /// </summary>
        TimeSpan TimeRemaining { get; }

        /// <summary>
        /// Gets the predicted total duration.
        /// </summary>
        TimeSpan PredictedDuration { get; }
    }
}
