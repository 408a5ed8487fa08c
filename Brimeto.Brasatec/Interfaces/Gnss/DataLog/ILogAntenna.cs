using Brimeto.Brasatec.Interfaces.Gnss.Antenna;

namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A logging information item of type <see cref="LoggingInfoType.Antenna"/>: the antenna.
    /// </summary>
    public interface ILogAntenna : ILogInfo
    {
        /// <summary>
        /// Gets the <see cref="Antenna"/> used at the survey.
        /// </summary>
        /// <value>The antenna.</value>
        IAntenna Antenna { get; }
    }
}
