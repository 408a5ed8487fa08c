namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A logging information item of type <see cref="LoggingInfoType.SessionName"/>: the session
    /// name.
    /// </summary>
    public interface ILogSessionName : ILogInfo
    {
        /// <summary>
        /// Gets the point name.
        /// </summary>
        /// <value>The name.</value>
        string Name { get; }
    }
}
