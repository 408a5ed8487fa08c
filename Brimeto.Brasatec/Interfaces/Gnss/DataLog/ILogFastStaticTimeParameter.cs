namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A log parameter of type <see cref="LogParameterType.LogFastStaticTime"/>: the fast static
    /// occupation times.
    /// </summary>
    public interface ILogFastStaticTimeParameter : ILogParameter
    {
        /// <summary>
        /// Gets or sets the required number of epochs per point for 4 SVs, 5 SVs and 6 SVs.
        /// </summary>
        /// <value>The time in seconds</value>
        /// <remarks>The following restrictions apply: Time4SV must be greater 120 seconds, Time5SV and 6SV must be greater than 60 seconds each, Time5SV reduces Time4SV (in case of 5 satellites in view) and Time6SV reduces Time5SV and Time4SV (in case of 6 satellites in view), independent of the maximal satellites.</remarks>
        uint Time4SV { get; set; }

        /// <summary>
        /// Gets or sets the required number of epochs per point for 4 SVs, 5 SVs and 6 SVs.
        /// </summary>
        /// <value>The time in seconds</value>
        /// <remarks>The following restrictions apply: Time4SV must be greater 120 seconds, Time5SV and 6SV must be greater than 60 seconds each, Time5SV reduces Time4SV (in case of 5 satellites in view) and Time6SV reduces Time5SV and Time4SV (in case of 6 satellites in view), independent of the maximal satellites.</remarks>
        uint Time5SV { get; set; }

        /// <summary>
        /// Gets or sets the required number of epochs per point for 4 SVs, 5 SVs and 6 SVs.
        /// </summary>
        /// <value>The time in seconds</value>
        /// <remarks>The following restrictions apply: Time4SV must be greater 120 seconds, Time5SV and 6SV must be greater than 60 seconds each, Time5SV reduces Time4SV (in case of 5 satellites in view) and Time6SV reduces Time5SV and Time4SV (in case of 6 satellites in view), independent of the maximal satellites.</remarks>
        uint Time6SV { get; set; }
    }
}
