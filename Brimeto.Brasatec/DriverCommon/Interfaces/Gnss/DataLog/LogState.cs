using Brimeto.Brasatec.Interfaces.Gnss.DataLog;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Represents a log state.
    /// </summary>
    public class LogState : ILogState
    {
        /// <summary>
        /// Gets the state.
        /// </summary>
        /// <value>The state.</value>
        public LogActivityState LogActivityState { get; private set; }

        /// <summary>
        /// Gets the type of the logging info.
        /// </summary>
        /// <value>The type of the logging info.</value>
        public LoggingInfoType LoggingInfoType { get { return LoggingInfoType.LogState ; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogState"/> class.
        /// </summary>
        /// <param name="logActivityState">State of the log activity.</param>
        public LogState(LogActivityState logActivityState)
        {
            // A fixed snapshot of the activity state, set once through the private setter.
            LogActivityState = logActivityState;
        }
    }
}
