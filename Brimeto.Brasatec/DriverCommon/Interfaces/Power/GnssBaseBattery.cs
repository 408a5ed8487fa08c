using Brimeto.Brasatec.Interfaces.Power;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Power
{
    /// <summary>
    /// Represents a battery for GNSS base devices.
    /// </summary>
    public class GnssBaseBattery : BatteryPowerSource, Brimeto.Brasatec.Interfaces.Power.IGnssBaseBattery
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GnssBaseBattery" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="level">The level.</param>
        /// <param name="chargingState">State of the charging.</param>
        /// <param name="state">The state.</param>
        /// <exception cref="System.ArgumentNullException">name</exception>
        /// <exception cref="System.ArgumentException">Name must not be empty;name</exception>
        public GnssBaseBattery(string name, int level, BatteryChargingState chargingState, BatteryState state) : base(name, level, chargingState, state)
        { }
    }
}
