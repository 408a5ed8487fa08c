/*
 * Tracks the instrument's primary battery, backup battery and external supply, and reports which
 * of them currently powers the sensor. The constructor creates the three sources in an unknown or
 * disconnected state and subscribes to the instrument's battery updates. Each update rewrites
 * those same objects in place and then raises a power-source change event. GetPowerSources hands
 * out these shared instances, filtered by the requested interface. Clean detaches the update
 * handler that the constructor attached.
 */
using System.Collections.Generic;

using Brimeto.Core.Battery;

using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Power;
using Brimeto.Brasatec.Interfaces.Power;

namespace Brimeto.Brasatec.Driver.XNPCommon.Implementation
{
    internal sealed partial class BrasatecPower : BrasatecPowerBase, ICleanable
    {
        private readonly InternalBattery primaryBattery;
        private readonly InternalBattery backupBattery;
        private readonly ExternalPower externalPower;
        private readonly SallnicusInstrument instrument;
        private readonly SensorBase sensor;

        public BrasatecPower(SallnicusInstrument instrument, SensorBase sensor)
        {
            this.instrument = instrument;
            this.sensor = sensor;
            // Until the first update arrives, the primary battery is reported as the current
            // source with level 0 and unknown states.
            primaryBattery = new InternalBattery("Internal", 0, BatteryChargingState.Unknown, BatteryState.Unknown);
            backupBattery = new InternalBattery("Backup", 0, BatteryChargingState.Unknown, BatteryState.Unknown);
            externalPower = new ExternalPower("External", ExternalPowerState.Disconnected);
            // The handler keeps updating the shared source objects until Clean removes this
            // subscription.
            this.instrument.BatteryUpdated += InstrumentBatteryUpdated;
            CurrentPowerSource = primaryBattery;
        }

        /// <summary>
        /// The checks run backup, then primary, then external, and each one can overwrite
        /// CurrentPowerSource, so a later source wins. A connected external supply beats a
        /// discharging primary, which beats a live backup. If no check picks a source, the previous
        /// one stays, unless it was an external supply that is no longer connected, in which case
        /// the primary battery is reported.
        /// </summary>
        private void InstrumentBatteryUpdated(object sender, BatteryStatusUpdateEventArgs e)
        {
            var batt = e.Status;

            if (batt.BackupBatteryFlag != Flag.NoBattery)
            {
                backupBattery.Level = (int)batt.BackupBatteryLifePercent;
                backupBattery.State = GetBatteryState(batt.BackupBatteryFlag);
                backupBattery.ChargingState = GetChargingState(batt.BackupBatteryFlag);

                // A positive voltage is taken to mean the backup is actually supplying power. At
                // zero, its level and states still update, but it is not selected.
                if (batt.BackupBatteryVoltage > 0)
                    CurrentPowerSource = backupBattery;
            }

            if (batt.BatteryFlag != Flag.NoBattery)
            {
                primaryBattery.Level = (int)batt.BatteryLifePercent;
                primaryBattery.State = GetBatteryState(batt.BatteryFlag);
                primaryBattery.ChargingState = GetChargingState(batt.BatteryFlag);
                // A negative instantaneous or average current means the primary is discharging,
                // and either one alone is enough to select it.
                if (batt.BatteryCurrent < 0 || batt.BatteryAverageCurrent < 0)
                    CurrentPowerSource = primaryBattery;
            }

            externalPower.State = GetExternalPowerState(batt.AcLine);
            if (externalPower.State == ExternalPowerState.Connected)
            {
                CurrentPowerSource = externalPower;
            }
            else if (CurrentPowerSource == externalPower)
            {
                CurrentPowerSource = primaryBattery;
            }

            // The event is raised on every update, even when the selected source did not change,
            // and it passes the sensor rather than this object as the sender.
            OnCurrentPowerSourceChanged(sensor, new PowerSourceEventArgs(CurrentPowerSource));
        }

        private static ExternalPowerState GetExternalPowerState(Ac ac)
        {
            // Only Online counts as connected, so BackupPower, Offline and any unlisted value are
            // all treated as disconnected.
            switch (ac)
            {
                case Ac.Online:
                    return ExternalPowerState.Connected;
                case Ac.BackupPower:
                case Ac.Offline:
                    return ExternalPowerState.Disconnected;
                default:
                    return ExternalPowerState.Disconnected;
            }
        }

        private static BatteryChargingState GetChargingState(Flag batteryFlag)
        {
            // NoBattery and UnknownBatteryFlag are reported as Discharging rather than Unknown,
            // and only flag values not listed here yield Unknown.
            switch (batteryFlag)
            {
                case Flag.Critical:
                case Flag.High:
                case Flag.Low:
                case Flag.NoBattery:
                case Flag.UnknownBatteryFlag:
                    return BatteryChargingState.Discharging;
                case Flag.Charging:
                    return BatteryChargingState.Charging;
                default:
                    return BatteryChargingState.Unknown;
            }
        }

        /// <summary>
        /// Requesting IInternalBattery yields the primary and then the backup, requesting
        /// IExternalPower yields the external supply, and any other type yields nothing. The checks
        /// use exact type equality, so a derived interface or a concrete type matches neither case.
        /// </summary>
        public override IEnumerable<TPowerSource> GetPowerSources<TPowerSource>()
        {
            if (typeof(TPowerSource) == typeof(IInternalBattery))
                yield return primaryBattery as TPowerSource;
            if (typeof(TPowerSource) == typeof(IInternalBattery))
                yield return backupBattery as TPowerSource;
            if (typeof(TPowerSource) == typeof(IExternalPower))
                yield return externalPower as TPowerSource;
        }

        /// <summary>
        /// After this call the sources stop changing, and this instance raises no further change
        /// events from instrument updates.
        /// </summary>
        public void Clean()
        {
            instrument.BatteryUpdated -= InstrumentBatteryUpdated;
        }
    }
}
