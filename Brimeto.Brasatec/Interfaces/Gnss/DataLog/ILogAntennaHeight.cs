namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A logging information item of type <see cref="LoggingInfoType.AntennaHeight"/>: the antenna
    /// height.
    /// </summary>
    public interface ILogAntennaHeight : ILogInfo
    {
        /// <summary>
        /// Gets the height configuration.
        /// </summary>
        /// <value>The height configuration.</value>
        AntennaHeightConfiguration HeightConfiguration { get; }
    }
}
