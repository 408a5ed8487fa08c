using System;

namespace Brimeto.Brasatec.Interfaces.Utilities.Time
{
    /// <summary>
    /// The estimated duration of an operation (a scan, a panorama).
    /// </summary>
    public class TimeEstimate : ITimeEstimate
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TimeEstimate"/> class with all times zero.
        /// </summary>
        public TimeEstimate()
            : this(TimeSpan.Zero)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeEstimate"/> class for an operation that
        /// has not started: nothing has elapsed, the whole duration remains.
        /// </summary>
        /// <param name="predictedDuration">The predicted total duration.</param>
        public TimeEstimate(TimeSpan predictedDuration)
            : this(TimeSpan.Zero, predictedDuration, predictedDuration)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeEstimate"/> class.
        /// </summary>
        /// <param name="timeElapsed">The time spent so far.</param>
        /// <param name="timeRemaining">The time still needed.</param>
        /// <param name="predictedDuration">The predicted total duration.</param>
        public TimeEstimate(TimeSpan timeElapsed, TimeSpan timeRemaining, TimeSpan predictedDuration)
        {
            TimeElapsed = timeElapsed;
            TimeRemaining = timeRemaining;
            PredictedDuration = predictedDuration;
        }

        /// <summary>
        /// Gets the time spent so far.
        /// </summary>
        public TimeSpan TimeElapsed { get; private set; }

        /// <summary>
        /// Gets the time still needed.
        /// </summary>
        public TimeSpan TimeRemaining { get; private set; }

        /// <summary>
        /// Gets the predicted total duration.
        /// </summary>
        public TimeSpan PredictedDuration { get; private set; }
    }
}
