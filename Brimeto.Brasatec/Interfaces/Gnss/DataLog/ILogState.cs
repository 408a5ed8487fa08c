namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A logging information item of type <see cref="LoggingInfoType.LogState"/>: the logging
    /// state.
    /// </summary>
    public interface ILogState : ILogInfo
    {
        /// <summary>
        /// Gets the state.
        /// </summary>
        /// <value>The state.</value>
        LogActivityState LogActivityState { get; }
    }
}
