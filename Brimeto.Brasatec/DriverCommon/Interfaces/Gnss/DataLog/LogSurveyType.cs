using Brimeto.Brasatec.Interfaces.Gnss.DataLog;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Represents a survey type.
    /// </summary>
    public class LogSurveyType : ILogSurveyType
    {
        /// <summary>
        /// Gets the survey.
        /// </summary>
        /// <value>The survey.</value>
        public SurveyType SurveyType { get; private set; }

        /// <summary>
        /// Gets the type of the logging info.
        /// </summary>
        /// <value>The type of the logging info.</value>
        public LoggingInfoType LoggingInfoType { get { return LoggingInfoType.SurveyType; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogSurveyType"/> class.
        /// </summary>
        /// <param name="surveyType">The survey.</param>
        public LogSurveyType(SurveyType surveyType)
        {
            // Immutable after construction because the setter is private.
            SurveyType = surveyType;
        }
    }
}
