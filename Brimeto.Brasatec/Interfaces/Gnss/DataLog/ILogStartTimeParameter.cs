using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A log parameter of type <see cref="LogParameterType.LogStartTime"/>: the start time of the
    /// session.
    /// </summary>
    public interface ILogStartTimeParameter : ILogParameter
    {
        /// <summary>
        /// Gets or sets the start time of the log.
        /// </summary>
        /// <value>The start time.</value>
        /// <remarks>Start time is in GPS time.</remarks>
        DateTime StartTime { get; set; }
    }
}
