namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A logging information item of type <see cref="LoggingInfoType.SurveyMotionState"/>: the
    /// motion state.
    /// </summary>
    public interface ILogSurveyMotionState : ILogInfo
    {
        /// <summary>
        /// Gets the state.
        /// </summary>
        /// <value>The state.</value>
        SurveyMotionState SurveyMotionState { get; }
    }
}
