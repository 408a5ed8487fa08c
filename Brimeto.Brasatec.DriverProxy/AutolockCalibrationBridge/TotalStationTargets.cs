/*
 * Adapts the device's targets proxy to the public targets API: it lists supported types, reads,
 * creates and sets the current target, and raises TargetChanged. The constructor and each of the
 * four target methods check that the sensor is connected and throw NotConnectedException if not,
 * while event subscription is not checked. Proxy targets are wrapped by
 * ConvertTargetProxyToTarget, which picks a wrapper class from the reported type through
 * TargetTypeMap. SetTarget goes the other way by unwrapping IProxyObjectHolder. Device
 * notifications arrive on TargetChangedListener, which queues them as events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace AutolockCalibrationBridge
{
    internal class TotalStationTargets : BrasatecTargetsBase
    {
        /// <summary>
        /// Its ConnectionState gates each call, and it is also handed to the event bridge.
        /// </summary>
        private readonly TotalStationSensor mSensor;
        /// <summary>
        /// Fetched once in the constructor from the interface proxy, and every device call below
        /// goes through it.
        /// </summary>
        private readonly IBrasatecTargetsProxy mProxyObject;
        /// <summary>
        /// Connects .NET handler subscription to the proxy's add and remove listener methods.
        /// </summary>
        private readonly ListenerBridgeContainer<TargetChangedEventArgs, TargetChangedListener> mEventBridge;

        public TotalStationTargets(TotalStationSensor sensor, IBrasatecInterfaceProxy interfaceProxy)
        {
            mSensor = sensor;
            // The check comes before the proxy is fetched, so a disconnected sensor makes
            // construction fail without touching the device.
            if (mSensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();
            mProxyObject = IBrasatecTargetsProxy.getBrasatecTargets(interfaceProxy);
            // The proxy's add and remove methods are passed as delegates, which leaves listener
            // registration on the device to the container.
            mEventBridge = new ListenerBridgeContainer<TargetChangedEventArgs, TargetChangedListener>(mSensor, mProxyObject.addTargetChangedListener, mProxyObject.removeTargetChangedListener);
        }

        /// <summary>
        /// Handlers are kept by the bridge, and subscribing works whatever the connection state.
        /// </summary>
        public override event EventHandler<TargetChangedEventArgs> TargetChanged
        {
            add { mEventBridge.Add(value); }
            remove { mEventBridge.Remove(value); }
        }

        public override IEnumerable<TargetType> ListSupportedTargetTypes()
        {
            if (mSensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();

            var result = mProxyObject.listSupportedTargetTypes();
            // The device list is fetched now, but Select is deferred, so each proxy value is
            // mapped to TargetType only as the caller enumerates.
            return result.Select(t => TargetTypeMap.Map.MapValueToKey(t));
        }

        public override ITarget GetTarget()
        {
            if (mSensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();

            // A new wrapper is built on each call, so two calls return distinct objects even for
            // the same device target.
            return ConvertTargetProxyToTarget(mProxyObject.getCurrentTarget());
        }

        public override void SetTarget(ITarget target)
        {
            if (mSensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();

            // Only wrappers that expose their proxy can be set. Null, or any ITarget without
            // IProxyObjectHolder<ITargetProxy>, fails the cast and throws ArgumentException.
            var bridge = target as IProxyObjectHolder<ITargetProxy>;
            if (bridge == null)
                throw new ArgumentException("Unknown Target subclass", "target");

            mProxyObject.setTarget(bridge.ProxyObject);
        }

        public override ITarget CreateTarget(TargetType targetType)
        {
            if (mSensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();

            // The public type is mapped to the proxy enum for the device, and the returned proxy
            // is wrapped by the type it reports. For example, CreateTarget(TargetType.Brimeto360)
            // gives a Brimeto360Target castable to IBrimeto360Target when the device reports
            // TT_Brimeto360.
            return ConvertTargetProxyToTarget(mProxyObject.createTarget(TargetTypeMap.Map.MapKeyToValue(targetType)));
        }

        /// <summary>
        /// Chooses the wrapper class from the type the proxy reports, so extension interfaces such
        /// as IBrimeto360Target are available for a cast. A type with no case here throws
        /// ArgumentOutOfRangeException, and a new type needs both a map entry and a case.
        /// </summary>
        private static ITarget ConvertTargetProxyToTarget(ITargetProxy targetProxy)
        {
            // The type is read from the proxy rather than taken from a caller, so the wrapper
            // class matches what the device reports.
            var target = TargetTypeMap.Map.MapValueToKey(targetProxy.getTargetType());
            // Each case passes the mapped TargetType into the wrapper, so the wrapper's TargetType
            // property equals the device's report.
            switch (target)
            {
                case TargetType.DirectReflex:
                    return new DirectReflexTarget(targetProxy, target);
                case TargetType.DirectReflexAdvanced:
                    return new DirectReflexAdvancedTarget(targetProxy, target);
                case TargetType.DirectReflexHighPowerLaser:
                    return new DirectReflexHighPowerLaserTarget(targetProxy, target);
                case TargetType.Prism:
                    return new PrismTarget(targetProxy, target);
                case TargetType.PrismId:
                    return new PrismIdTarget(targetProxy, target);
                case TargetType.PrismAdvanced:
                    return new PrismAdvancedTarget(targetProxy, target);
                case TargetType.PrismFinelock:
                    return new PrismFinelockTarget(targetProxy, target);
                case TargetType.PrismFinelockLongRange:
                    return new PrismFinelockLongRangeTarget(targetProxy, target);
                case TargetType.PrismLongRange:
                    return new PrismLongRangeTarget(targetProxy, target);
                case TargetType.Brimeto360:
                    return new Brimeto360Target(targetProxy, target);
                case TargetType.Brimeto360Passive:
                    return new Brimeto360PassiveTarget(targetProxy, target);
                case TargetType.BrimetoActiveTrack360:
                    return new BrimetoActiveTrack360Target(targetProxy, target);
                case TargetType.BrimetoMultiTrack:
                    return new MultiTrackTarget(targetProxy, target);
                case TargetType.BrimetoMultiTrackMachineControl:
                    return new BrimetoMultiTrackMachineControlTarget(targetProxy, target);
                case TargetType.BrimetoMultiTrackPassive:
                    return new BrimetoMultiTrackPassiveTarget(targetProxy, target);
                case TargetType.PrismWithSize:
                    return new PrismWithSizeTarget(targetProxy, target);
                case TargetType.ReflectiveFoilSticker:
                    return new ReflectiveFoilStickerTarget(targetProxy, target);
                case TargetType.CateyeSticker:
                    return new CateyeStickerTarget(targetProxy, target);
                case TargetType.Prism360Degree:
                    return new Prism360DegreeTarget(targetProxy, target);
                case TargetType.Cateye360Degree:
                    return new Cateye360DegreeTarget(targetProxy, target);
                case TargetType.GreenHighPowerLaser:
                    return new GreenHighPowerLaserTarget(targetProxy, target);
                default:
                    break;
            }
            // Reached only for a type that the map translates but no case handles.
            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Translates both ways between public TargetType and TargetTypeProxy. CreateTarget uses it
        /// key to value, and listing and wrapping use it value to key. Its 21 entries match the 21
        /// switch cases one for one.
        /// </summary>
        private class TargetTypeMap : MappingTable<TargetTypeMap, TargetType, TargetTypeProxy>
        {
            protected override void Fill()
            {
                Add(TargetType.DirectReflex, TargetTypeProxy.TT_DirectReflex);
                Add(TargetType.DirectReflexAdvanced, TargetTypeProxy.TT_DirectReflexAdvanced);
                Add(TargetType.DirectReflexHighPowerLaser, TargetTypeProxy.TT_DirectReflexHighPowerLaser);
                Add(TargetType.GreenHighPowerLaser, TargetTypeProxy.TT_GreenHighPowerLaser);
                Add(TargetType.Prism, TargetTypeProxy.TT_Prism);
                Add(TargetType.PrismId, TargetTypeProxy.TT_PrismId);
                Add(TargetType.PrismAdvanced, TargetTypeProxy.TT_PrismAdvanced);
                Add(TargetType.PrismFinelock, TargetTypeProxy.TT_PrismFinelock);
                Add(TargetType.PrismFinelockLongRange, TargetTypeProxy.TT_PrismFinelockLongRange);
                Add(TargetType.PrismLongRange, TargetTypeProxy.TT_PrismLongRange);
                Add(TargetType.Brimeto360, TargetTypeProxy.TT_Brimeto360);
                Add(TargetType.Brimeto360Passive, TargetTypeProxy.TT_Brimeto360Passive);
                Add(TargetType.BrimetoActiveTrack360, TargetTypeProxy.TT_BrimetoActiveTrack360);
                Add(TargetType.BrimetoMultiTrack, TargetTypeProxy.TT_BrimetoMultiTrack);
                Add(TargetType.BrimetoMultiTrackMachineControl, TargetTypeProxy.TT_BrimetoMultiTrackMachineControl);
                Add(TargetType.BrimetoMultiTrackPassive, TargetTypeProxy.TT_BrimetoMultiTrackPassive);
                Add(TargetType.PrismWithSize, TargetTypeProxy.TT_PrismWithSize);
                Add(TargetType.ReflectiveFoilSticker, TargetTypeProxy.TT_ReflectiveFoilSticker);
                Add(TargetType.CateyeSticker, TargetTypeProxy.TT_CateyeSticker);
                Add(TargetType.Prism360Degree, TargetTypeProxy.TT_Prism360Degree);
                Add(TargetType.Cateye360Degree, TargetTypeProxy.TT_Cateye360Degree);
            }
        }

        /// <summary>
        /// Receives device callbacks and turns them into queued events. Its queue and handler are
        /// public properties that this class never sets itself.
        /// </summary>
        private class TargetChangedListener : ITargetChangedListenerProxy, IListenerBridge<TargetChangedEventArgs>
        {
            public IEventInvokeQueue<TargetChangedEventArgs> EventInvokeQueue { get; set; }

            public EventHandler<TargetChangedEventArgs> EventHandler { get; set; }

            /// <summary>
            /// Wraps the reported target with the same static conversion as GetTarget, so handlers
            /// receive a typed wrapper that can be cast to extension interfaces.
            /// </summary>
            public override void targetChanged(TargetChangedEventProxy arg0)
            {
                // Until a queue is assigned, notifications are dropped instead of raised.
                if (EventInvokeQueue == null)
                    return;

                // Conversion runs before queueing, so a target type with no case throws
                // ArgumentOutOfRangeException inside this callback and no event is queued.
                EventInvokeQueue.Enqueue(new TargetChangedEventArgs(ConvertTargetProxyToTarget(arg0.getTarget())));
            }
        }
    }
}
