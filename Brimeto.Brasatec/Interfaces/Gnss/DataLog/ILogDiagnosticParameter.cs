namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A log parameter of type <see cref="LogParameterType.LogDiagnostic"/>: the logging of
    /// diagnostic data.
    /// </summary>
    public interface ILogDiagnosticParameter : ILogParameter
    {
        /// <summary>
        /// Gets or sets a value indicating whether to log diagnostic positions and, if so, at which <see cref="PositionInterval">position interval</see>.
        /// </summary>
        /// <value><c>true</c> if diagnostics; otherwise, <c>false</c>.</value>
        /// <remarks>When diagnostic data is selected, the default update interval is 10 seconds</remarks>
        bool Diagnostics { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to log corrections.
        /// </summary>
        /// <value><c>true</c> if corrections; otherwise, <c>false</c>.</value>
        bool Corrections { get; set; }

        /// <summary>
        /// Gets or sets the position execution interval.
        /// </summary>
        /// <value>
        /// The position interval in seconds.
        /// </value>
        /// <remarks>
        /// Only applicable when <see cref="Diagnostics"/> is set to <c>true</c>.
        /// </remarks>
        double PositionInterval { get; set; }
    }
}
