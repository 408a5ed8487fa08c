namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A logging information item of type <see cref="LoggingInfoType.SurveyMode"/>: the survey
    /// mode.
    /// </summary>
    public interface ILogSurveyMode : ILogInfo
    {
        /// <summary>
        /// Gets the survey.
        /// </summary>
        /// <value>The survey.</value>
        SurveyMode SurveyMode { get; }
    }
}
