using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The settings used to start a logging session.
    /// </summary>
    public class LogSettings
    {
        /// <summary>
        /// The parameters of the session.
        /// </summary>
        private readonly IEnumerable<ILogParameter> logParameters;

        /// <summary>
        /// Initializes a new instance of the <see cref="LogSettings"/> class.
        /// </summary>
        /// <param name="logSessionType">The type of the session.</param>
        /// <param name="logParameters">The parameters of the session.</param>
        public LogSettings(SurveyLogSessionType logSessionType, IEnumerable<ILogParameter> logParameters)
        {
            this.LogSessionType = logSessionType;
            this.logParameters = logParameters;
        }

        /// <summary>
        /// Gets the type of the session.
        /// </summary>
        public SurveyLogSessionType LogSessionType { get; private set; }

        /// <summary>
        /// Gets the parameters of the session.
        /// </summary>
        /// <returns>The parameters of the session.</returns>
        public IEnumerable<ILogParameter> GetLogParameters()
        {
            return this.logParameters;
        }
    }
}
