using Brimeto.Brasatec.Interfaces.Gnss.DataLog;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Represents a log session state.
    /// </summary>
    public class LogSessionState : ILogSessionState
    {
        /// <summary>
        /// Gets the state.
        /// </summary>
        /// <value>The state.</value>
        public SessionState SessionState { get; private set; }

        /// <summary>
        /// Gets the type of the logging info.
        /// </summary>
        /// <value>The type of the logging info.</value>
        public LoggingInfoType LoggingInfoType { get { return LoggingInfoType.SessionState; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogSessionState"/> class.
        /// </summary>
        /// <param name="sessionState">A given session state.</param>
        public LogSessionState(SessionState sessionState)
        {
            // A snapshot of the state at creation time; it never updates when the live session
            // changes.
            SessionState = sessionState;
        }
    }
}
