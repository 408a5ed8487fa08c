using Brimeto.Brasatec.Interfaces.Gnss.DataLog;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Represents a log interval parameter for data log session.
    /// The parameter is required for <see cref="IGnssDevice"/> Surveys of type <see cref="SurveyType.Rtk"/> or <see cref="SurveyType.Stop_and_Go"/>.
    /// If not set, defautl log rate will be used. With log intervals > 1s expect Observations to be incremented by (<see cref="ILogInterval.Interval"/>-1) s.
    /// </summary>
    /// <seealso cref="ILogParameter"/>
    /// <seealso cref="ITransparentSurveyLogSession"/>
    public class LogIntervalParameter : ILogIntervalParameter
    {
        /// <summary>
        /// Gets the type of the log parameter.
        /// </summary>
        /// <value>The type of the log parameter.</value>
        public LogParameterType LogParameterType { get { return LogParameterType.LogInterval; } }

        /// <summary>
        /// Gets or sets the epoch interval in seconds.
        /// </summary>
        /// <value>The epoch interval in seconds.</value>
        /// <remarks>The following range applies to log intervals: logging rates of 0.01s, 0.02s, 0.05s, 0.1s, 0.2s, 0.5s, 1s, 2s is supported by GNSS Receiver.</remarks>
        public virtual double Interval { get; set; }

    }
}
