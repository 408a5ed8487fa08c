namespace Brimeto.Brasatec.Interfaces.Power
{
    /// <summary>
    /// A battery.
    /// </summary>
    public interface IBattery : IPowerSource
    {
        /// <summary>
        /// Gets the charge level in percent (0 to 100).
        /// </summary>
        int Level { get; }

        /// <summary>
        /// Gets the state of the battery.
        /// </summary>
        BatteryState State { get; }

        /// <summary>
        /// Gets the charging state of the battery.
        /// </summary>
        BatteryChargingState ChargingState { get; }
    }
}
