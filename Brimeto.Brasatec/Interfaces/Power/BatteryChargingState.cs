namespace Brimeto.Brasatec.Interfaces.Power
{
    /// <summary>
    /// The charging state of a battery.
    /// </summary>
    public enum BatteryChargingState
    {
        /// <summary>
        /// The battery reports no charging state.
        /// </summary>
        NotSupported = 0,

        /// <summary>
        /// The battery is being charged.
        /// </summary>
        Charging = 1,

        /// <summary>
        /// The battery is not being charged.
        /// </summary>
        NotCharging = 2,

        /// <summary>
        /// The charging state is not known.
        /// </summary>
        Unknown = 3,

        /// <summary>Same as <see cref="NotCharging"/>.</summary>
        Discharging = NotCharging
    }
}
