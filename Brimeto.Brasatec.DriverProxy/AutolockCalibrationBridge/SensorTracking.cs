/*
 * Exposes a connected total station sensor's tracking as the managed tracking API by forwarding
 * calls to a tracking proxy and translating values in both directions. The constructor gets the
 * proxy and builds two listener containers, one for state changes and one for observations, each
 * paired with the proxy's add and remove methods. Event subscriptions go to those containers. The
 * nested listener bridges turn proxy callbacks into managed event args through the mapping tables
 * and put them on an event invoke queue. The query and command methods check the sensor's
 * connection first; the TrackingState property and the event accessors do not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;
using Ects = Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Ecs = Brimeto.Brasatec.Connection.ConnectionState;

namespace AutolockCalibrationBridge
{
    /// <summary>
    /// Tracking facade over a single sensor; the sensor reference is used only for connection
    /// checks and as the owner passed to the listener containers.
    /// </summary>
    internal class SensorTracking : BrasatecTrackingBase
    {
        /// <summary>
        /// Checked before proxy calls; if it is not Connected, those calls throw
        /// NotConnectedException.
        /// </summary>
        private readonly TotalStationSensor sensor;
        /// <summary>
        /// Native-side tracking object that every command and query here is forwarded to.
        /// </summary>
        private readonly IBrasatecTrackingProxy tracking;
        private readonly ListenerBridgeContainer<TrackingStateChangedEventArgs, SensorTracking.TrackingStateChangedListener> stateChangedListeners;
        private readonly ListenerBridgeContainer<TrackingObservationsEventArgs, SensorTracking.TrackingObservationsListener> observationsListeners;
        public SensorTracking(TotalStationSensor sensor, IBrasatecInterfaceProxy proxy)
        {
            this.sensor = sensor;
            // Construction fails on a disconnected sensor, so no instance ever holds a proxy
            // obtained while the sensor was disconnected.
            if (((SensorBase)this.sensor).ConnectionState != Ecs.Connected)
            {
                throw new NotConnectedException();
            }
            tracking = IBrasatecTrackingProxy.getBrasatecTracking(proxy);
            // Each container gets the sensor plus the proxy's add and remove methods for its
            // listener type; the containers are created once and kept for the object's lifetime.
            stateChangedListeners = new ListenerBridgeContainer<TrackingStateChangedEventArgs, TrackingStateChangedListener>(this.sensor, tracking.addTrackingStateChangedListener, tracking.removeTrackingStateChangedListener);
            observationsListeners = new ListenerBridgeContainer<TrackingObservationsEventArgs, TrackingObservationsListener>(this.sensor, tracking.addTrackingObservationsListener, tracking.removeTrackingObservationsListener);
        }
        public override event EventHandler<TrackingObservationsEventArgs> NewTrackingObservations
        {
            add
            {
                // Handlers are stored in the container rather than a delegate field, so
                // subscription and unsubscription go through the container's bookkeeping.
                observationsListeners.Add(value);
            }
            remove {
                observationsListeners.Remove(value);
            }
        }
        public override event EventHandler<TrackingStateChangedEventArgs> TrackingStateChanged
        {
            add
            {
                stateChangedListeners.Add(value);
            }
            remove {
                stateChangedListeners.Remove(value);
            }
        }
        /// <summary>
        /// Reads the proxy state on every access and maps it back to the managed enum through the
        /// four-entry table; there is no connection check here.
        /// </summary>
        public override TrackingState TrackingState => TrackingStateMapping.Map.MapValueToKey(this.tracking.getTrackingState());
        public override IEnumerable<TrackingMode> ListSupportedTrackingModes()
        {
            if (((SensorBase)this.sensor).ConnectionState != Ecs.Connected)
            {
                throw new NotConnectedException();
            }
            // The proxy call happens immediately, after the connection check.
            TrackingModeVector cq = this.tracking.listSupportedTrackingModes();
            // Select is deferred, so each mode is mapped only when the caller enumerates the
            // result, and it is mapped again on each enumeration.
            return cq.Select(mode => TrackingModeMapping.Map.MapValueToKey(mode));
        }
        public override bool IsTargetSupported(ITarget target)
        {
            if (((SensorBase)sensor).ConnectionState != Ecs.Connected)
            {
                throw new NotConnectedException();
            }
            // The as cast gives null both for a null target and for targets that don't hold a
            // proxy object, so both cases end in the ArgumentException below.
            IProxyObjectHolder<ITargetProxy> targetProxy = target as IProxyObjectHolder<ITargetProxy>;
            if (targetProxy == null)
            {
                throw new ArgumentException("Unknown Target subclass", "target");
            }
            return tracking.isTargetSupported(targetProxy.ProxyObject);
        }
        public override bool IsTargetSupported(ITarget target, TrackingMode speed)
        {
            if (((SensorBase)sensor).ConnectionState != Ecs.Connected)
            {
                throw new NotConnectedException();
            }
            IProxyObjectHolder<ITargetProxy> targetProxy = target as IProxyObjectHolder<ITargetProxy>;
            if (targetProxy == null)
            {
                throw new ArgumentException("Unknown Target subclass", "target");
            }
            // Same check as the one-argument overload, with the managed mode translated to its
            // proxy value before the call.
            return tracking.isTargetSupported(targetProxy.ProxyObject, TrackingModeMapping.Map.MapKeyToValue(speed));
        }
        public override void StartTracking()
        {
            if (((SensorBase)sensor).ConnectionState != Ecs.Connected)
            {
                throw new NotConnectedException();
            }
            tracking.startTracking();
        }
        public override void StartTracking(TrackingMode speed)
        {
            if (((SensorBase)sensor).ConnectionState != Ecs.Connected)
            {
                throw new NotConnectedException();
            }
            // Only Normal, TenHz and TwentyHz have entries in the mode table.
            tracking.startTracking(TrackingModeMapping.Map.MapKeyToValue(speed));
        }
        public override void StopTracking()
        {
            if (((SensorBase)sensor).ConnectionState != Ecs.Connected)
            {
                throw new NotConnectedException();
            }
            tracking.stopTracking();
        }
        /// <summary>
        /// Pairs each managed tracking mode with its proxy value; it is used in both directions,
        /// key to value for commands and value to key for results.
        /// </summary>
        private class TrackingModeMapping : MappingTable<SensorTracking.TrackingModeMapping, TrackingMode, TrackingModeProxy> {
            protected override void Fill() {
                base.Add(TrackingMode.Normal, TrackingModeProxy.TM_Normal);
                base.Add(TrackingMode.TenHz, TrackingModeProxy.TM_TenHz);
                base.Add(TrackingMode.TwentyHz, TrackingModeProxy.TM_TwentyHz);
            }
        }
        /// <summary>
        /// Four state pairs; the TrackingState property and the state-change bridge both read
        /// through this table.
        /// </summary>
        private class TrackingStateMapping : MappingTable<SensorTracking.TrackingStateMapping, TrackingState, TrackingStateProxy> {
            protected override void Fill() {
                base.Add(TrackingState.NotTracking, TrackingStateProxy.OTS_NotTracking);
                base.Add(TrackingState.Starting, TrackingStateProxy.OTS_Starting);
                base.Add(TrackingState.Stopping, TrackingStateProxy.OTS_Stopping);
                base.Add(TrackingState.Tracking, TrackingStateProxy.OTS_Tracking);
            }
        }
        /// <summary>
        /// Receives state-change callbacks from the proxy and turns them into managed event args;
        /// the stored handler is not used in the callback itself.
        /// </summary>
        private class TrackingStateChangedListener : ITrackingStateChangedListenerProxy, IListenerBridge<TrackingStateChangedEventArgs> {
            private IEventInvokeQueue<Ects.TrackingStateChangedEventArgs> eventInvokeQueue;
            private EventHandler<Ects.TrackingStateChangedEventArgs> eventHandler;
            public IEventInvokeQueue<TrackingStateChangedEventArgs> EventInvokeQueue
            {
                get
                {
                    return eventInvokeQueue;
                }
                set
                {
                    eventInvokeQueue = value;
                }
            }
            public EventHandler<TrackingStateChangedEventArgs> EventHandler
            {
                get
                {
                    return eventHandler;
                }
                set
                {
                    eventHandler = value;
                }
            }
            public override void trackingStateChanged(TrackingStateChangedEventProxy arg0) {
                // Reads the queue once into a local, so the null check and the Enqueue use the
                // same reference; with no queue set the callback is dropped.
                IEventInvokeQueue<Ects.TrackingStateChangedEventArgs> queue = EventInvokeQueue;
                if (queue == null)
                {
                    return;
                }
                // The event carries only the new state, mapped from its proxy value; for example
                // OTS_Tracking becomes TrackingState.Tracking.
                queue.Enqueue(new Ects.TrackingStateChangedEventArgs(TrackingStateMapping.Map.MapValueToKey(arg0.getTrackingState())));
            }
        }
        /// <summary>
        /// Receives tracked observations from the proxy and turns both valid and invalid
        /// measurements into managed event args.
        /// </summary>
        private class TrackingObservationsListener : ITrackingObservationsListenerProxy, IListenerBridge<TrackingObservationsEventArgs> {
            private IEventInvokeQueue<Ects.TrackingObservationsEventArgs> eventInvokeQueue;
            private EventHandler<Ects.TrackingObservationsEventArgs> eventHandler;
            public IEventInvokeQueue<TrackingObservationsEventArgs> EventInvokeQueue
            {
                get
                {
                    return eventInvokeQueue;
                }
                set
                {
                    eventInvokeQueue = value;
                }
            }
            public EventHandler<TrackingObservationsEventArgs> EventHandler
            {
                get
                {
                    return eventHandler;
                }
                set
                {
                    eventHandler = value;
                }
            }
            /// <summary>
            /// Two paths: if the container converts, the event carries it with a null exception; if
            /// conversion throws anything, the event carries a fallback container and an
            /// InvalidTrackingObservationsException.
            /// </summary>
            public override void observationTracked(TrackingObservationsEventProxy arg0) {
                IObservationContainer observationContainer = null;
                bool converted = true;
                try
                {
                    // Any exception from the proxy getter or from the conversion counts as a
                    // failed measurement, not as an error of the callback.
                    observationContainer = ObservationContainers.Create(arg0.getObservationContainer());
                }
                catch (Exception)
                {
                    converted = false;
                }
                IEventInvokeQueue<Ects.TrackingObservationsEventArgs> queue;
                if (converted)
                {
                    // The queue is read only after conversion, so a queue cleared in the meantime
                    // drops the event.
                    queue = EventInvokeQueue;
                    if (queue == null) { return; }
                    queue.Enqueue(new Ects.TrackingObservationsEventArgs(observationContainer, null));
                    return;
                }
                // The no-throw getter supplies whatever observations exist so that subscribers
                // still get a container with the error.
                observationContainer = ObservationContainers.Create(arg0.getObservationContainerNoThrow());
                InvalidTrackingObservationsExceptionProxy ea = arg0.getException();
                // The three flags come straight from the proxy's exception object, which lets
                // subscribers tell tilt, distance and target-loss failures apart.
                var exception = new InvalidTrackingObservationsException(observationContainer,
                                                                          ea.isTiltOutOfRange(),
                                                                          ea.isWrongTargetDistance(),
                                                                          ea.isTargetLostOnMeasurement());
                queue = EventInvokeQueue;
                if (queue == null) { return; }
                // Unlike the success path, this event carries both the fallback container and the
                // exception built above.
                queue.Enqueue(new TrackingObservationsEventArgs(observationContainer, exception));
            }
        }
    }
}
