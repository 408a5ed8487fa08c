namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The type of a logging information item. Each static field is the key of one item kind.
    /// </summary>
    public class LoggingInfoType
    {
        /// <summary>
        /// Key of <see cref="ILogAntenna"/>: the antenna.
        /// </summary>
        public static readonly LoggingInfoType<ILogAntenna> Antenna = new LoggingInfoType<ILogAntenna>("Antenna");

        /// <summary>
        /// Key of <see cref="ILogAntennaHeight"/>: the antenna height.
        /// </summary>
        public static readonly LoggingInfoType<ILogAntennaHeight> AntennaHeight = new LoggingInfoType<ILogAntennaHeight>("AntennaHeight");

        /// <summary>
        /// Key of <see cref="IAvailableMemory"/>: the available memory.
        /// </summary>
        public static readonly LoggingInfoType<IAvailableMemory> AvailableMemory = new LoggingInfoType<IAvailableMemory>("AvailableMemory");

        /// <summary>
        /// Key of <see cref="ILogElevationMask"/>: the elevation mask.
        /// </summary>
        public static readonly LoggingInfoType<ILogElevationMask> ElevationMask = new LoggingInfoType<ILogElevationMask>("ElevationMask");

        /// <summary>
        /// Key of <see cref="ILogInterval"/>: the logging interval.
        /// </summary>
        public static readonly LoggingInfoType<ILogInterval> EpochInterval = new LoggingInfoType<ILogInterval>("EpochInterval");

        /// <summary>
        /// Key of <see cref="ILogFileInfo"/>: the log file.
        /// </summary>
        public static readonly LoggingInfoType<ILogFileInfo> LogFileInfo = new LoggingInfoType<ILogFileInfo>("LogFileInfo");

        /// <summary>
        /// Key of <see cref="ILogStartTime"/>: the start time.
        /// </summary>
        public static readonly LoggingInfoType<ILogStartTime> LogStartTime = new LoggingInfoType<ILogStartTime>("LogStartTime");

        /// <summary>
        /// Key of <see cref="ILogState"/>: the logging state.
        /// </summary>
        public static readonly LoggingInfoType<ILogState> LogState = new LoggingInfoType<ILogState>("LogState");

        /// <summary>
        /// Key of <see cref="ILogTimeToGo"/>: the time left.
        /// </summary>
        public static readonly LoggingInfoType<ILogTimeToGo> LogTimeToGo = new LoggingInfoType<ILogTimeToGo>("LogTimeToGo");

        /// <summary>
        /// Key of <see cref="ILogTime"/>: the logging time.
        /// </summary>
        public static readonly LoggingInfoType<ILogTime> LoggingTime = new LoggingInfoType<ILogTime>("LoggingTime");

        /// <summary>
        /// Key of <see cref="ILogTimeFastStatic"/>: the fast static logging times.
        /// </summary>
        public static readonly LoggingInfoType<ILogTimeFastStatic> LoggingTimeFastStatic = new LoggingInfoType<ILogTimeFastStatic>("LoggingTimeFastStatic");

        /// <summary>
        /// Key of <see cref="ILogPointName"/>: the point name.
        /// </summary>
        public static readonly LoggingInfoType<ILogPointName> PointName = new LoggingInfoType<ILogPointName>("PointName");

        /// <summary>
        /// Key of <see cref="ILogSessionName"/>: the session name.
        /// </summary>
        public static readonly LoggingInfoType<ILogSessionName> SessionName = new LoggingInfoType<ILogSessionName>("SessionName");

        /// <summary>
        /// Key of <see cref="ILogSessionState"/>: the session state.
        /// </summary>
        public static readonly LoggingInfoType<ILogSessionState> SessionState = new LoggingInfoType<ILogSessionState>("SessionState");

        /// <summary>
        /// Key of <see cref="ILogStaticEpochs"/>: the number of static epochs.
        /// </summary>
        public static readonly LoggingInfoType<ILogStaticEpochs> StaticEpochs = new LoggingInfoType<ILogStaticEpochs>("StaticEpochs");

        /// <summary>
        /// Key of <see cref="ILogSurveyMode"/>: the survey mode.
        /// </summary>
        public static readonly LoggingInfoType<ILogSurveyMode> SurveyMode = new LoggingInfoType<ILogSurveyMode>("SurveyMode");

        /// <summary>
        /// Key of <see cref="ILogSurveyMotionState"/>: the motion state.
        /// </summary>
        public static readonly LoggingInfoType<ILogSurveyMotionState> SurveyMotionState = new LoggingInfoType<ILogSurveyMotionState>("SurveyMotionState");

        /// <summary>
        /// Key of <see cref="ILogSurveyType"/>: the survey type.
        /// </summary>
        public static readonly LoggingInfoType<ILogSurveyType> SurveyType = new LoggingInfoType<ILogSurveyType>("SurveyType");

        /// <summary>
        /// The name of the key.
        /// </summary>
        private readonly string name;

        /// <summary>
        /// Initializes a new instance of the <see cref="LoggingInfoType"/> class.
        /// </summary>
        /// <param name="name">The name of the key.</param>
        protected LoggingInfoType(string name)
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
