namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A logging information item of type <see cref="LoggingInfoType.LogTimeToGo"/>: the time left.
    /// </summary>
    public interface ILogTimeToGo : ILogInfo
    {
        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        int Time { get; }
    }
}
