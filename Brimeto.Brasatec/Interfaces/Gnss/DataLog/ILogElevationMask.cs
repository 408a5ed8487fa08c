namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A logging information item of type <see cref="LoggingInfoType.ElevationMask"/>: the
    /// elevation mask.
    /// </summary>
    public interface ILogElevationMask : ILogInfo
    {
        /// <summary>
        /// Gets the elevation mask in degrees.
        /// </summary>
        /// <value>The elevation mask in degrees.</value>
        double ElevationMask { get; }
    }
}
