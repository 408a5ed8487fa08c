using System;
using Brimeto.Brasatec.Interfaces.Gnss.DataLog;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Represents a log start time parameter for data log session.
    /// </summary>
    /// <seealso cref="ILogParameter"/>
    /// <seealso cref="ISurveyLogSession"/>
    public class LogStartTimeParameter : ILogStartTimeParameter
    {
        /// <summary>
        /// Gets the type of the log parameter.
        /// </summary>
        /// <value>The type of the log parameter.</value>
        public LogParameterType LogParameterType { get { return LogParameterType.LogStartTime; } }

        /// <summary>
        /// Gets or sets the start time of the log.
        /// </summary>
        /// <value>The start time.</value>
        /// <remarks>Start time is in GPS time.</remarks>
        public virtual DateTime StartTime { get; set; }
    }
}
