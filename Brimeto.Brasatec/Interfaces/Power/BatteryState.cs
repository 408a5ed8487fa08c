namespace Brimeto.Brasatec.Interfaces.Power
{
    /// <summary>
    /// The state of a battery.
    /// </summary>
    public enum BatteryState
    {
        /// <summary>
        /// The state is not known.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// The battery is charged well enough.
        /// </summary>
        OK = 1,

        /// <summary>
        /// The battery is low.
        /// </summary>
        Low = 2,

        /// <summary>
        /// The battery is almost empty.
        /// </summary>
        Critical = 3,

        /// <summary>Same as <see cref="OK"/>.</summary>
        Good = OK,

        /// <summary>Same as <see cref="OK"/>: the battery is live and powers the sensor.</summary>
        Live = OK,

        /// <summary>Same as <see cref="Critical"/>.</summary>
        VeryLow = Critical
    }
}
