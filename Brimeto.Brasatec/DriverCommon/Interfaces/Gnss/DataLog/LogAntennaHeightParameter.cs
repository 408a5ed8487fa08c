using Brimeto.Brasatec.Interfaces.Gnss.DataLog;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Represents an antenna offset logging parameter to use for a logging session.
    /// </summary>
    /// <remarks>When this parameter is set, the <see cref="ISurveyLogSession"/> object will hold the used <see cref="ILogAntennaHeight"/>.</remarks>
    /// <seealso cref="ILogParameter"/>
    /// <seealso cref="ISurveyLogSession"/>
    public class LogAntennaHeightParameter : ILogAntennaHeightParameter
    {
        /// <summary>
        /// Gets the type of the log parameter.
        /// </summary>
        /// <value>The type of the log parameter.</value>
        public LogParameterType LogParameterType { get { return LogParameterType.LogAntennaHeight; } }
        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        /// <value>The height.</value>
        public virtual AntennaHeightConfiguration HeightConfiguration { get; set; }
    }
}
