namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A logging information item of type <see cref="LoggingInfoType.SurveyType"/>: the survey
    /// type.
    /// </summary>
    public interface ILogSurveyType : ILogInfo
    {
        /// <summary>
        /// Gets the survey.
        /// </summary>
        /// <value>The survey.</value>
        SurveyType SurveyType { get; }
    }
}
