using Brimeto.Brasatec.Interfaces.Gnss.DataLog;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Represents diagnostic data logging parameters for data log session.
    /// This parameter only is valid for <see cref="ISuperTrekPro"/> devices targeted for data collection.
    /// </summary>
    /// <seealso cref="ILogParameter"/>
    /// <seealso cref="ITransparentSurveyLogSession"/>
    public class LogDiagnosticParameter : ILogDiagnosticParameter
    {
        /// <summary>
        /// Gets the type of the log parameter.
        /// </summary>
        /// <value>The type of the log parameter.</value>
        public LogParameterType LogParameterType { get { return LogParameterType.LogDiagnostic; } }
        /// <summary>
        /// Gets or sets a value indicating whether to log diagnostic positions and, if so, at which <see cref="PositionInterval">position interval</see>.
        /// </summary>
        /// <value><c>true</c> if diagnostics; otherwise, <c>false</c>.</value>
        /// <remarks>When diagnostic data is selected, the default update interval is 10 seconds</remarks>
        public virtual bool Diagnostics { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether to log corrections.
        /// </summary>
        /// <value><c>true</c> if corrections; otherwise, <c>false</c>.</value>
        public virtual bool Corrections { get; set; }
        /// <summary>
        /// Gets or sets the position execution interval.
        /// </summary>
        /// <value>
        /// The position interval in seconds.
        /// </value>
        /// <remarks>
        /// Only applicable when <see cref="Diagnostics"/> is set to <c>true</c>.
        /// </remarks>
        public virtual double PositionInterval { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogDiagnosticParameter"/> class.
        /// </summary>
        /// <param name="diagnostics">if set to <c>true</c> diagnostic positions will be logged.</param>
        /// <param name="corrections">if set to <c>true</c> corrections will be logged.</param>
        /// <param name="inverval">The position execution interval in seconds.</param>
        public LogDiagnosticParameter(bool diagnostics, bool corrections, double inverval)
        {
            // The flags and interval are stored as given without any range check.
            Diagnostics = diagnostics;
            // Corrections are independent of Diagnostics; either flag can be true on its own.
            Corrections = corrections;
            // Per its doc, the interval only matters when diagnostics is true, but it is stored
            // whatever the flag's value. The parameterless constructor leaves both flags false and
            // the interval at 0.
            PositionInterval = inverval;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogDiagnosticParameter"/> class.
        /// </summary>
        public LogDiagnosticParameter()
        {
        }
    }
}
