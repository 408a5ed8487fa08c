namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    using Brimeto.Brasatec.Interfaces.Gnss.DataLog;
    
    /// <summary>
    /// Weighted average fast-static time left to go when multiple SVs are visible.
    /// </summary>
    public class LogTimeFastStatic : ILogTimeFastStatic
    {
        /// <summary>
        /// Set only through the private setters in the constructor, so an instance never changes
        /// after it is built.
        /// </summary>
        uint time4SV;
        uint time5SV;
        uint time6SV;

        /// <summary>
        /// Initializes a new instance of the <see cref="LogTimeFastStatic"/> class.
        /// </summary>
        /// <param name="time4SV">The time4 sv.</param>
        /// <param name="time5SV">The time5 sv.</param>
        /// <param name="time6SV">The time6 sv.</param>
        public LogTimeFastStatic(uint time4SV, uint time5SV, uint time6SV)
        {
            // Values are stored as given, with no check on order or range; zero is a valid stored
            // value.
            Time4SV = time4SV;
            Time5SV = time5SV;
            Time6SV = time6SV;
        }

        /// <summary>
        /// Gets the Fast-Static Time to go, based on 4 SVs
        /// </summary>
        /// <value>
        /// The Fast-Static time to go, based on 4 SVs
        /// </value>
        public uint Time4SV
        {
            get
            {
                return time4SV;
            }
            private set
            {
                time4SV = value;
            }
        }

        /// <summary>
        /// Gets the Fast-Static Time to go, based on 5 SVs
        /// </summary>
        /// <value>
        /// The Fast-Static time to go, based on 5 SVs
        /// </value>
        public uint Time5SV
        {
            get
            {
                return time5SV;
            }
            private set
            {
                time5SV = value;
            }
        }

        /// <summary>
        /// Gets the Fast-Static Time to go, based on 6 SVs
        /// </summary>
        /// <value>
        /// The Fast-Static time to go, based on 6 SVs
        /// </value>
        public uint Time6SV
        {
            get
            {
                return time6SV;
            }
            private set
            {
                time6SV = value;
            }
        }
        
        /// <summary>
        ///   Gets the type of logging information
        /// </summary>
        /// <value>
        ///   The type of logging information
        /// </value>
        public LoggingInfoType LoggingInfoType
        {
            // Fixed tag that lets a consumer cast a log info item back to this type without
            // testing its runtime type.
            get
            {
                return LoggingInfoType.LoggingTimeFastStatic;
            }
        }
    }
}
