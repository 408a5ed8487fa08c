namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    using Brimeto.Brasatec.Interfaces.Gnss.DataLog;

    /// <summary>
    /// Time to go information
    /// </summary>  
    public class LogTimeToGo : ILogTimeToGo
    {
        /// <summary>
        /// Signed, unlike the fast-static times, so a negative value can be carried through
        /// unchanged.
        /// </summary>
        int time;

        /// <summary>
        /// Initializes a new instance of the <see cref="LogTimeToGo"/> class.
        /// </summary>
        /// <param name="time">The time.</param>
        public LogTimeToGo(int time)
        {
            Time = time;
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public int Time
        {
            get
            {
                return time;
            }
            private set
            {
                time = value;
            }
        }

        /// <summary>
        /// Gets the type of logging information
        /// </summary>
        /// <value>
        /// The type of logging information
        /// </value>
        public LoggingInfoType LoggingInfoType
        {
            // Constant tag; a consumer switching on LoggingInfoType relies on it to cast back to
            // ILogTimeToGo.
            get
            {
                return LoggingInfoType.LogTimeToGo;
            }
        }
    }
}
