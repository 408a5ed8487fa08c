/*
 * Simulates a power supply that drains two internal batteries one after the other and then
 * recharges them from an external charger, driven by the simulator's instrument timer ticks. The
 * constructor subscribes to the timer and starts on battery A. Each tick moves one step along the
 * cycle A, then B, then charger, and raises the current-power-source-changed event.
 * GetPowerSources reports the charger only while charging is active.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon.Interfaces.Power;
using Brimeto.Brasatec.Interfaces.Power;

namespace Brimeto.Brasatec.Driver.MockBase.Features
{
    /// <summary>
    /// A Power feature implementation that simulates the power management.
    /// </summary>
    public class BrasatecPower : BrasatecPowerBase
    {
        private readonly InternalBattery _batteryA = new NamedInternalBattery("Internal A");
        private readonly InternalBattery _batteryB = new NamedInternalBattery("Internal B");
        private readonly ExternalPower _charger = new ExternalPower("Charger", ExternalPowerState.Available);
        private readonly MockSensorBase _sensor;
        /// <summary>
        /// True only while the charger is the current source; it gates whether GetPowerSources
        /// reports the charger.
        /// </summary>
        private bool _fActivateCharge;

        /// <summary>
        /// Create a new BrasatecPower instance.
        /// </summary>
        /// <param name="sensor">sensor which uses this intstance.</param>
        public BrasatecPower(MockSensorBase sensor)
        {
            _sensor = sensor;

            // The power cycle advances only through this subscription, so nothing changes unless
            // the simulator raises timer ticks.
            _sensor.Simulator.InstrumentTimerTicks += SimulatorInstrumentTimerTicks;
            CurrentPowerSource = _batteryA;
        }

        /// <summary>
        /// Gets a power sources which can be used by this sensor.
        /// </summary>
        /// <typeparam name="TPowerSource">Type of the power source. T types is IInternalBattery or IExternalPower.</typeparam>
        /// <returns>An enumeration of the available tpower sources.</returns>
        public override IEnumerable<TPowerSource> GetPowerSources<TPowerSource>()
        {
            if (typeof(TPowerSource) == typeof(IInternalBattery))
            {
                yield return (TPowerSource)(object)_batteryA;
                yield return (TPowerSource)(object)_batteryB;
            }

            // An IInternalBattery request also ends here after both batteries, because its type is
            // not IExternalPower. Any other type gets an empty sequence.
            if (typeof(TPowerSource) != typeof(IExternalPower) || !_fActivateCharge)
            {
                yield break;
            }
            yield return (TPowerSource)(object)_charger;
        }

        private void SimulatorInstrumentTimerTicks(object sender, EventArgs e)
        {
            // While charging, both batteries gain one level per tick, and only battery A's level
            // decides when charging stops.
            if (CurrentPowerSource is ExternalPower)
            {
                _batteryA.Level++;
                _batteryB.Level++;
                // When A reaches 100, both batteries switch back to discharging and A becomes the
                // current source again.
                if (_batteryA.Level != 100)
                {
                    OnCurrentPowerSourceChanged(_sensor, new PowerSourceEventArgs(CurrentPowerSource));
                }
                else
                {
                    _batteryA.ChargingState = BatteryChargingState.Discharging;
                    _batteryB.ChargingState = BatteryChargingState.Discharging;
                    CurrentPowerSource = _batteryA;
                    _fActivateCharge = false;
                    OnCurrentPowerSourceChanged(_sensor, new PowerSourceEventArgs(CurrentPowerSource));
                }
            }
            var internalBattery = CurrentPowerSource as InternalBattery;
            if (internalBattery == null)
            {
                return;
            }
            // A non-empty battery loses one level per tick and raises the event each time.
            if (internalBattery.Level != 0)
            {
                internalBattery.Level--;
                OnCurrentPowerSourceChanged(_sensor, new PowerSourceEventArgs(CurrentPowerSource));
                return;
            }
            // An empty A hands over to B. B's level is not decremented until the next tick.
            if (internalBattery == _batteryA)
            {
                CurrentPowerSource = _batteryB;
                OnCurrentPowerSourceChanged(_sensor, new PowerSourceEventArgs(CurrentPowerSource));
                return;
            }
            // An empty B switches to the charger and turns on charging for both batteries.
            CurrentPowerSource = _charger;
            _batteryA.ChargingState = BatteryChargingState.Charging;
            _batteryB.ChargingState = BatteryChargingState.Charging;
            _fActivateCharge = true;
            OnCurrentPowerSourceChanged(_sensor, new PowerSourceEventArgs(CurrentPowerSource));
        }

        private class NamedInternalBattery : InternalBattery
        {
            public NamedInternalBattery(string name)
                : base(name, 100, BatteryChargingState.Discharging, BatteryState.Good)
            {
            }

            /// <summary>
            /// Level thresholds: below 5 is VeryLow, 5 to 19 is Low, and 20 or more is Good. For
            /// example, a level of 12 gives Low.
            /// </summary>
            protected override BatteryState GetStateInternal()
            {
                if (Level < 5)
                {
                    return BatteryState.VeryLow;
                }
                return Level < 20 ? BatteryState.Low : BatteryState.Good;
            }
        }
    }
}
