namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The type of a log parameter. Each static field is the key of one parameter kind.
    /// </summary>
    public class LogParameterType
    {
        /// <summary>
        /// Key of <see cref="ILogAntennaHeightParameter"/>: the antenna height.
        /// </summary>
        public static readonly LogParameterType<ILogAntennaHeightParameter> LogAntennaHeight = new LogParameterType<ILogAntennaHeightParameter>("LogAntennaHeight");

        /// <summary>
        /// Key of <see cref="ILogDiagnosticParameter"/>: the logging of diagnostic data.
        /// </summary>
        public static readonly LogParameterType<ILogDiagnosticParameter> LogDiagnostic = new LogParameterType<ILogDiagnosticParameter>("LogDiagnostic");

        /// <summary>
        /// Key of <see cref="ILogDurationParameter"/>: the duration of the session.
        /// </summary>
        public static readonly LogParameterType<ILogDurationParameter> LogDuration = new LogParameterType<ILogDurationParameter>("LogDuration");

        /// <summary>
        /// Key of <see cref="ILogFastStaticTimeParameter"/>: the fast static occupation times.
        /// </summary>
        public static readonly LogParameterType<ILogFastStaticTimeParameter> LogFastStaticTime = new LogParameterType<ILogFastStaticTimeParameter>("LogFastStaticTime");

        /// <summary>
        /// Key of <see cref="ILogIntervalParameter"/>: the logging interval.
        /// </summary>
        public static readonly LogParameterType<ILogIntervalParameter> LogInterval = new LogParameterType<ILogIntervalParameter>("LogInterval");

        /// <summary>
        /// Key of <see cref="ILogPointCodeParameter"/>: the point code.
        /// </summary>
        public static readonly LogParameterType<ILogPointCodeParameter> LogPointCode = new LogParameterType<ILogPointCodeParameter>("LogPointCode");

        /// <summary>
        /// Key of <see cref="ILogPointNameParameter"/>: the point name.
        /// </summary>
        public static readonly LogParameterType<ILogPointNameParameter> LogPointName = new LogParameterType<ILogPointNameParameter>("LogPointName");

        /// <summary>
        /// Key of <see cref="ILogStartTimeParameter"/>: the start time of the session.
        /// </summary>
        public static readonly LogParameterType<ILogStartTimeParameter> LogStartTime = new LogParameterType<ILogStartTimeParameter>("LogStartTime");

        /// <summary>
        /// The name of the key.
        /// </summary>
        private readonly string name;

        /// <summary>
        /// Initializes a new instance of the <see cref="LogParameterType"/> class.
        /// </summary>
        /// <param name="name">The name of the key.</param>
        protected LogParameterType(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Returns the name of the key.
        /// </summary>
        /// <returns>The name of the key.</returns>
        public override string ToString()
        {
            return this.name;
        }
    }
}
