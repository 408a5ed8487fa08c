namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A logging information item of type <see cref="LoggingInfoType.SessionState"/>: the session
    /// state.
    /// </summary>
    public interface ILogSessionState : ILogInfo
    {
        /// <summary>
        /// Gets the state.
        /// </summary>
        /// <value>The state.</value>
        SessionState SessionState { get; }
    }
}
