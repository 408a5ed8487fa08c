using System;
using Brimeto.Brasatec.Interfaces.Power;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Power
{
    /// <summary>
    /// This abstract class is the base class for driver implementations implementing 
    /// the <see cref="Brimeto.Brasatec.Interfaces.Power.IBattery"/> interface.
    /// </summary>
    public abstract class BatteryPowerSource : Brimeto.Brasatec.Interfaces.Power.IBattery
    {
        /// <summary>
        /// Backing field for <see cref="Level"/>.
        /// </summary>
        private int level;

        /// <summary>
        /// Backing field for <see cref="Name"/>.
        /// </summary>
        string name;

        /// <summary>
        /// Backing field for <see cref="State"/>.
        /// </summary>
        private BatteryState state;

        /// <summary>
        /// Backing field for <see cref="ChargingState"/>.
        /// </summary>
        private BatteryChargingState chargingState;
        /// <summary>
        /// Initializes a new instance of the <see cref="BatteryPowerSource" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="level">The level.</param>
        /// <param name="chargingState">State of the charging.</param>
        /// <param name="state">The state.</param>
        /// <exception cref="System.ArgumentNullException">name</exception>
        /// <exception cref="System.ArgumentException">Name must not be empty;name</exception>
        protected BatteryPowerSource(string name, int level, BatteryChargingState chargingState, BatteryState state)
        {
            // Name must be non-null and not exactly empty; whitespace-only names such as " " still
            // pass.
            if (name == null)
                throw new ArgumentNullException("name");
            if (name == string.Empty)
                throw new ArgumentException("Name must not be empty", "name");

            // Level is assigned last, so an out-of-range level throws ArgumentOutOfRangeException
            // from the constructor after the other fields are set.
            Name = name;
            ChargingState = chargingState;
            State = state;
            Level = level;
        }

        /// <summary>
        /// Gets the name of the power source.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name
        {
            get { return name; }
            private set { name = value; }
        }

        /// <summary>
        /// Gets or sets the level.
        /// </summary>
        /// <value>
        /// The level.
        /// </value>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// value is bigger than 100
        /// or
        /// value is smaller than 0
        /// </exception>
        public int Level
        {
            get
            {
                return level;
            }
            set
            {
                // Valid range is 0 to 100 inclusive; 100 and 0 are accepted, while 101 and -1
                // throw and leave the old level unchanged.
                if (value > 100)
                    throw new ArgumentOutOfRangeException("value", "Value must not be bigger than 100.");
                if (value < 0)
                    throw new ArgumentOutOfRangeException("value", "Value must not be smaller than 0.");
                level = value;
            }
        }

        /// <summary>
        /// Gets the state.
        /// </summary>
        /// <value>
        /// The state.
        /// </value>
        public BatteryState State
        {
            get { return state; }
            set { state = value; }
        }

        /// <summary>
        /// Gets the state of the charging.
        /// </summary>
        /// <value>
        /// The state of the charging.
        /// </value>
        public BatteryChargingState ChargingState
        {
            get { return chargingState; }
            set { chargingState = value; }
        }

        /// <summary>
        /// Gets the state of the power source.
        /// </summary>
        /// <returns></returns>
        protected virtual BatteryState GetStateInternal()
        {
            // Default is Unknown; the constructor and the State property never call this method,
            // so overriding it does not change State.
            return BatteryState.Unknown;
        }
    }
}
