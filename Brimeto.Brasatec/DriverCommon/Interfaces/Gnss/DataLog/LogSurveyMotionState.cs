using Brimeto.Brasatec.Interfaces.Gnss.DataLog;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Represents a log survey motion state.
    /// </summary>
    public class LogSurveyMotionState : ILogSurveyMotionState
    {
        /// <summary>
        /// Gets the state.
        /// </summary>
        /// <value>The state.</value>
        public SurveyMotionState SurveyMotionState { get; private set; }

        /// <summary>
        /// Gets the type of the logging info.
        /// </summary>
        /// <value>The type of the logging info.</value>
        public LoggingInfoType LoggingInfoType { get { return LoggingInfoType.SurveyMotionState; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogSurveyMotionState"/> class.
        /// </summary>
        /// <param name="surveyMotionState">State of the survey motion.</param>
        public LogSurveyMotionState(SurveyMotionState surveyMotionState)
        {
            // Captures the motion state once; a new instance is needed to report a change.
            SurveyMotionState = surveyMotionState;
        }
    }
}
