namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A log parameter of type <see cref="LogParameterType.LogInterval"/>: the logging interval.
    /// </summary>
    public interface ILogIntervalParameter : ILogParameter
    {
        /// <summary>
        /// Gets or sets the epoch interval in seconds.
        /// </summary>
        /// <value>The epoch interval in seconds.</value>
        /// <remarks>The following range applies to log intervals: logging rates of 0.01s, 0.02s, 0.05s, 0.1s, 0.2s, 0.5s, 1s, 2s is supported by GNSS Receiver.</remarks>
        double Interval { get; set; }
    }
}
