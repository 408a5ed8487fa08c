namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    using System;
    using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

    /// <summary>
    /// Time observation (instrument's system time).
    /// </summary>
    public class TimeObservation : ITimeObservation
    {
        /// <summary>
        /// Backing field for property TimeUtc.
        /// </summary>
        private DateTime timeUtc;

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeObservation"/> class.
        /// </summary>
        /// <param name="timeUtc">
        /// UTC time.
        /// </param>
        public TimeObservation(DateTime timeUtc)
        {
            // The DateTime is stored as given; its Kind is not checked or converted, so callers
            // must pass a value that is already UTC.
            this.TimeUtc = timeUtc;
        }

        /// <summary>
        /// Gets the instrument's system time in UTC.
        /// </summary>
        /// <value>
        /// Instrument's system time in UTC.
        /// </value>
        public DateTime TimeUtc
        {
            get
            {
                return this.timeUtc;
            }

            private set
            {
                this.timeUtc = value;
            }
        }
    }
}
