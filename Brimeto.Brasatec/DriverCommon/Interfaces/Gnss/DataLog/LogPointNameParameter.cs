using Brimeto.Brasatec.Interfaces.Gnss.DataLog;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Represents a log point name parameters for data log session.
    /// </summary>
    /// <seealso cref="ILogParameter"/>
    /// <seealso cref="ISurveyLogSession"/>
    public class LogPointNameParameter : ILogPointNameParameter
    {
        /// <summary>
        /// Gets the type of the log parameter.
        /// </summary>
        /// <value>The type of the log parameter.</value>
        public LogParameterType LogParameterType { get { return LogParameterType.LogPointName; } }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        /// <remarks>The maximum length allowed is 16.</remarks>
        public virtual string Name { get; set; }
    }
}
