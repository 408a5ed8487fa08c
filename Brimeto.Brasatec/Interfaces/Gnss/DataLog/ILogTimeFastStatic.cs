namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A logging information item of type <see cref="LoggingInfoType.LoggingTimeFastStatic"/>: the
    /// fast static logging times.
    /// </summary>
    public interface ILogTimeFastStatic : ILogInfo
    {
        /// <summary>
        /// Gets the Fast-Static Time to go, based on 4 SVs
        /// </summary>
        /// <value>
        /// The Fast-Static time to go, based on 4 SVs
        /// </value>
        uint Time4SV { get; }

        /// <summary>
        /// Gets the Fast-Static Time to go, based on 5 SVs
        /// </summary>
        /// <value>
        /// The Fast-Static time to go, based on 5 SVs
        /// </value>
        uint Time5SV { get; }

        /// <summary>
        /// Gets the Fast-Static Time to go, based on 6 SVs
        /// </summary>
        /// <value>
        /// The Fast-Static time to go, based on 6 SVs
        /// </value>
        uint Time6SV { get; }
    }
}
