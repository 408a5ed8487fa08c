using Brimeto.Brasatec.Interfaces.Gnss.DataLog;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Represents a survey mode.
    /// </summary>
    public class LogSurveyMode : ILogSurveyMode
    {
        /// <summary>
        /// Gets the survey.
        /// </summary>
        /// <value>The survey.</value>
        public SurveyMode SurveyMode { get; private set; }

        /// <summary>
        /// Gets the type of the logging info.
        /// </summary>
        /// <value>The type of the logging info.</value>
        public LoggingInfoType LoggingInfoType { get { return LoggingInfoType.SurveyMode; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogSurveyMode"/> class.
        /// </summary>
        /// <param name="surveyMode">The survey.</param>
        public LogSurveyMode(SurveyMode surveyMode)
        {
            // Kept as reported, and only settable through this constructor.
            SurveyMode = surveyMode;
        }
    }
}
