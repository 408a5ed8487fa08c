using Brimeto.Brasatec.Interfaces.Gnss.DataLog;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Represents a log fast static time parameters for data log session.
    /// This parameter only is valid for <see cref="IGnssDevice"/> when survey mode is <see cref="SurveyMode.FastStatic"/>.
    /// </summary>
    /// <seealso cref="ILogParameter"/>
    /// <seealso cref="ITransparentSurveyLogSession"/>
    public class LogFastStaticTimeParameter : ILogFastStaticTimeParameter
    {
        /// <summary>
        /// Gets the type of the log parameter.
        /// </summary>
        /// <value>The type of the log parameter.</value>
        public LogParameterType LogParameterType { get { return LogParameterType.LogFastStaticTime; } }
        /// <summary>
        /// Gets or sets the required number of epochs per point for 4 SVs, 5 SVs and 6 SVs.
        /// </summary>
        /// <value>The time in seconds</value>
        /// <remarks>The following restrictions apply: Time4SV must be greater 120 seconds, Time5SV and 6SV must be greater than 60 seconds each, Time5SV reduces Time4SV (in case of 5 satellites in view) and Time6SV reduces Time5SV and Time4SV (in case of 6 satellites in view), independent of the maximal satellites.</remarks>
        public virtual uint Time4SV { get; set; }
        /// <summary>
        /// Gets or sets the required number of epochs per point for 4 SVs, 5 SVs and 6 SVs.
        /// </summary>
        /// <value>The time in seconds</value>
        /// <remarks>The following restrictions apply: Time4SV must be greater 120 seconds, Time5SV and 6SV must be greater than 60 seconds each, Time5SV reduces Time4SV (in case of 5 satellites in view) and Time6SV reduces Time5SV and Time4SV (in case of 6 satellites in view), independent of the maximal satellites.</remarks>
        public virtual uint Time5SV { get; set; }
        /// <summary>
        /// Gets or sets the required number of epochs per point for 4 SVs, 5 SVs and 6 SVs.
        /// </summary>
        /// <value>The time in seconds</value>
        /// <remarks>The following restrictions apply: Time4SV must be greater 120 seconds, Time5SV and 6SV must be greater than 60 seconds each, Time5SV reduces Time4SV (in case of 5 satellites in view) and Time6SV reduces Time5SV and Time4SV (in case of 6 satellites in view), independent of the maximal satellites.</remarks>
        public virtual uint Time6SV { get; set; }
    }
}
