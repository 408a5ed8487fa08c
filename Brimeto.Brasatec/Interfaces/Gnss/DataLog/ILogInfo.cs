namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// An information item about a logging session.
    /// </summary>
    public interface ILogInfo
    {
        /// <summary>
        /// Gets the type of the logging info.
        /// </summary>
        /// <value>The type of the logging info.</value>
        LoggingInfoType LoggingInfoType { get; }
    }
}
