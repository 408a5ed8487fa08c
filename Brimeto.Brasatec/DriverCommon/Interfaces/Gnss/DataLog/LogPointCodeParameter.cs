using Brimeto.Brasatec.Interfaces.Gnss.DataLog;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Represents a log point code parameters for data log session.
    /// The parameter is required for <see cref="IGnssDevice"/> Surveys of type <see cref="SurveyType.FastStatic" />.
    /// </summary>
    /// <seealso cref="ILogParameter"/>
    /// <seealso cref="ISurveyLogSession"/>
    public class LogPointCodeParameter : ILogPointCodeParameter
    {
        /// <summary>
        /// Gets the type of the log parameter.
        /// </summary>
        /// <value>The type of the log parameter.</value>
        public LogParameterType LogParameterType { get { return LogParameterType.LogPointCode; } }

        /// <summary>
        /// Gets or sets the point code.
        /// </summary>
        /// <value>The point code.</value>
        /// <remarks>The maximum length allowed is 16.</remarks>
        public virtual string Code { get; set; }
    }
}
