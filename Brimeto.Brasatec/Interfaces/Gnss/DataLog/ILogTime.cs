namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A logging information item of type <see cref="LoggingInfoType.LoggingTime"/>: the logging
    /// time.
    /// </summary>
    public interface ILogTime : ILogInfo
    {
        /// <summary>
        /// Gets the time in seconds.
        /// </summary>
        /// <value>The time in seconds.</value>
        uint Time { get; }
    }
}
