/*
 * Exposes the driver's power feature: the current power source, the list of sources filtered by
 * type, and a change event. MapPowerSource converts each driver power-source proxy by switching on
 * its type and translating its enums through the three nested mapping tables. Event subscriptions
 * go through a ListenerBridgeContainer, which is given the driver's add and remove listener
 * methods. Each PowerSourceListener it uses maps the reported source in the same way and queues
 * the resulting event args. The connection state is checked at construction and again on each
 * query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Power;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces.Power;
using Connection = Brimeto.Brasatec.Connection;

namespace App.Sensing
{
    /// <summary>
    /// Adapts the driver's power feature to BrasatecPowerBase, mapping proxy enums and power sources to
    /// the common types.
    /// </summary>
    class PowerSourceAdapter : BrasatecPowerBase
    {
        private readonly ProxySensor _proxySensor;
        /// <summary>
        /// Obtained once in the constructor and used for every later query.
        /// </summary>
        private IBrasatecPowerProxy _brasatecPower;
        /// <summary>
        /// Holds the subscribed handlers for CurrentPowerSourceChanged; it pairs each subscription
        /// with a PowerSourceListener.
        /// </summary>
        private ListenerBridgeContainer<PowerSourceEventArgs, PowerSourceListener> _listenerContainer;

 /// <summary>
 /// Each table maps a driver enum value back to its common counterpart through MapValueToKey.
 /// </summary>
 class BatteryChargingStateMap : MappingTable<BatteryChargingStateMap, BatteryChargingState, BatteryChargingStateProxy>
        {
            protected override void Fill()
            {
                Add(BatteryChargingState.NotSupported, BatteryChargingStateProxy.BCS_NotSupported);
                Add(BatteryChargingState.Charging, BatteryChargingStateProxy.BCS_Charging);
                Add(BatteryChargingState.NotCharging, BatteryChargingStateProxy.BCS_NotCharging);
            }
        }

        class BatteryStateMap : MappingTable<BatteryStateMap, BatteryState, BatteryStateProxy>
        {
            protected override void Fill()
            {
                Add(BatteryState.Unknown, BatteryStateProxy.BS_Unknown);
                Add(BatteryState.OK, BatteryStateProxy.BS_OK);
                Add(BatteryState.Low, BatteryStateProxy.BS_Low);
                Add(BatteryState.Critical, BatteryStateProxy.BS_Critical);
            }
        }

        class ExternalPowerStateMap : MappingTable<ExternalPowerStateMap, ExternalPowerState, ExternalPowerStateProxy>
        {
            protected override void Fill()
            {
                Add(ExternalPowerState.Unknown, ExternalPowerStateProxy.EPS_Unknown);
                Add(ExternalPowerState.Ok, ExternalPowerStateProxy.EPS_Ok);
                Add(ExternalPowerState.Critical, ExternalPowerStateProxy.EPS_Critical);
            }
        }

        public PowerSourceAdapter(ProxySensor proxySensor, IBrasatecInterfaceProxy brasatecInterface)
        {
            _proxySensor = proxySensor;

            // The adapter can only be created while connected; the driver power proxy is never
            // requested otherwise.
            if (_proxySensor.ConnectionState == Connection.ConnectionState.Disconnected)
                throw new NotConnectedException();

            _brasatecPower = IBrasatecPowerProxy.getBrasatecPower(brasatecInterface);

            // The driver's add and remove listener methods are passed as delegates, so the
            // container decides when a listener is registered with or removed from the driver.
            _listenerContainer = new ListenerBridgeContainer<PowerSourceEventArgs, PowerSourceListener>(proxySensor, _brasatecPower.addCurrentPowerSourceChangedListener, _brasatecPower.removeCurrentPowerSourceChangedListener);
        }

        public override IPowerSource CurrentPowerSource
        {
            get
            {
                if (_proxySensor.ConnectionState == Connection.ConnectionState.Disconnected)
                    throw new NotConnectedException();

                // Each read queries the driver again and stores the mapped result in the base
                // property before returning it.
                base.CurrentPowerSource = MapPowerSource(_brasatecPower.getCurrentPowersource());
                return base.CurrentPowerSource;
            }
        }

        private static IPowerSource MapPowerSource(IPowerSourceProxy powerSourceProxy)
        {
            // Each case converts the generic proxy to its concrete type through a static getter.
            // The two battery types carry a level, a charging state and a battery state; external
            // power carries only its state. Any other type throws ArgumentOutOfRangeException,
            // including when the call comes from the listener or from GetPowerSources.
            switch (powerSourceProxy.getPowerSourceType())
            {
                case PowerSourceTypeProxy.PST_InternalBattery:
                    var internalBatteryProxy = IPowerSourceProxy.getInternalBattery(powerSourceProxy);
                    return new InternalBattery(@"Internal Battery",
                        internalBatteryProxy.getLevel(),
                        BatteryChargingStateMap.Map.MapValueToKey(internalBatteryProxy.getBatteryChargingState()),
                        BatteryStateMap.Map.MapValueToKey(internalBatteryProxy.getBatteryState()));
                case PowerSourceTypeProxy.PST_RadioBattery:
                    var radioBatteryProxy = IPowerSourceProxy.getRadioBattery(powerSourceProxy);
                    return new RadioBattery(@"Radio Battery",
                        radioBatteryProxy.getLevel(),
                        BatteryChargingStateMap.Map.MapValueToKey(radioBatteryProxy.getBatteryChargingState()),
                        BatteryStateMap.Map.MapValueToKey(radioBatteryProxy.getBatteryState()));
                case PowerSourceTypeProxy.PST_ExternalPower:
                    var externalPowerProxy = IPowerSourceProxy.getExternalPower(powerSourceProxy);
                    return new ExternalPower(@"External Power",
                        ExternalPowerStateMap.Map.MapValueToKey(externalPowerProxy.getExternalPowerState()));

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Subscribing and unsubscribing are delegated entirely to the container.
        /// </summary>
        public override event EventHandler<PowerSourceEventArgs> CurrentPowerSourceChanged
        {
            add { _listenerContainer.Add(value); }
            remove { _listenerContainer.Remove(value); }
        }

        private class PowerSourceListener : ICurrentPowerSourceChangedListenerProxy, IListenerBridge<PowerSourceEventArgs>
        {
            public IEventInvokeQueue<PowerSourceEventArgs> EventInvokeQueue { get; set; }
            public EventHandler<PowerSourceEventArgs> EventHandler { get; set; }

            public override void onCurrentPowerSourceChanged(PowerSourceEventProxy powerSourceEvent)
            {
                // Driver notifications are dropped while no queue has been assigned.
                if (EventInvokeQueue == null)
                    return;

                EventInvokeQueue.Enqueue(new PowerSourceEventArgs(MapPowerSource(powerSourceEvent.getPowerSource())));
            }
        }

        public override IEnumerable<TPowerSource> GetPowerSources<TPowerSource>()
        {
            if (_proxySensor.ConnectionState == Connection.ConnectionState.Disconnected)
                throw new NotConnectedException();

            // ToList maps every source at call time, and OfType then filters by type. For example,
            // GetPowerSources<InternalBattery>() over an internal battery and external power
            // yields only the battery.
            return _brasatecPower.getPowerSources().Select(MapPowerSource).ToList().OfType<TPowerSource>();
        }
    }
}
