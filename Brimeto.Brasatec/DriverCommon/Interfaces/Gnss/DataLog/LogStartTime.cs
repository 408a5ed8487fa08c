using System;
using Brimeto.Brasatec.Interfaces.Gnss.DataLog;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Represents a start time for a previous data logging session.
    /// </summary>
    public class LogStartTime : ILogStartTime
    {
        /// <summary>
        /// Gets the start time of the log.
        /// </summary>
        /// <value>
        /// The start time.
        /// </value>
        public DateTime StartTime { get; private set; }

        /// <summary>
        /// Gets the type of the logging info.
        /// </summary>
        /// <value>The type of the logging info.</value>
        public LoggingInfoType LoggingInfoType { get { return LoggingInfoType.LogStartTime; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogStartTime"/> class.
        /// </summary>
        /// <param name="startTime">The start time of the recorded log.</param>
        public LogStartTime(DateTime startTime)
        {
            // Stored as given, and the DateTime's Kind is kept unchanged; no conversion between
            // time scales happens here.
            StartTime = startTime;
        }
    }
}
