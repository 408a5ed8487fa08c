namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A log parameter of type <see cref="LogParameterType.LogDuration"/>: the duration of the
    /// session.
    /// </summary>
    public interface ILogDurationParameter : ILogParameter
    {
        /// <summary>
        /// Gets or sets the duration in seconds to log (time to log).
        /// </summary>
        /// <value>The duration in seconds to log.</value>
        uint Duration { get; set; }
    }
}
