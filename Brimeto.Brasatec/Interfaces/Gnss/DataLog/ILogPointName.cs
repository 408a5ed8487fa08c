namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A logging information item of type <see cref="LoggingInfoType.PointName"/>: the point name.
    /// </summary>
    public interface ILogPointName : ILogInfo
    {
        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        string Name { get; }
    }
}
