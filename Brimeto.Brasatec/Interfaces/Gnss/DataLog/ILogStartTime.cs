using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A logging information item of type <see cref="LoggingInfoType.LogStartTime"/>: the start
    /// time.
    /// </summary>
    public interface ILogStartTime : ILogInfo
    {
        /// <summary>
        /// Gets the start time of the log.
        /// </summary>
        /// <value>
        /// The start time.
        /// </value>
        DateTime StartTime { get; }
    }
}
