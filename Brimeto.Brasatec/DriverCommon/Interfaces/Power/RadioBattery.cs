using System;
using Brimeto.Brasatec.Interfaces.Power;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Power
{
    /// <summary>
    /// Represents a radio battery.
    /// </summary>
    public class RadioBattery : BatteryPowerSource, Brimeto.Brasatec.Interfaces.Power.IRadioBattery
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RadioBattery" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="level">The level.</param>
        /// <param name="chargingState">State of the charging.</param>
        /// <param name="state">The state.</param>
        /// <exception cref="System.ArgumentNullException">name</exception>
        /// <exception cref="System.ArgumentException">Name must not be empty;name</exception>
        public RadioBattery(string name, int level, BatteryChargingState chargingState, BatteryState state)
            : base(name, level, chargingState, state)
        { }
    }
}
