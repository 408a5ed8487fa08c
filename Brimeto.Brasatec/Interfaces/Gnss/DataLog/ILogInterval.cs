namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A logging information item of type <see cref="LoggingInfoType.EpochInterval"/>: the logging
    /// interval.
    /// </summary>
    public interface ILogInterval : ILogInfo
    {
        /// <summary>
        /// Gets the epoch interval in seconds.
        /// </summary>
        /// <value>The interval.</value>
        double Interval { get; }
    }
}
