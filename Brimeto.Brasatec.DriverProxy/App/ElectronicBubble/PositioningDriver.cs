/*
 * Exposes position streaming of a connected GNSS sensor through a native positioning proxy. The
 * constructor fetches that proxy and wraps its add and remove listener methods in two bridge
 * containers, which back the observation and streaming-state events. Parameter types are
 * translated between the managed and proxy enums through a mapping table. StartPositioning
 * collects the native objects held by the given parameters into a settings proxy. Start and stop
 * share one lock, and every public operation first requires a connected sensor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Features;
using Brimeto.Brasatec.DriverProxy.Gnss.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;
using Connection = Brimeto.Brasatec.Connection;

namespace App.ElectronicBubble
{
    /// <summary>
    /// A bridge class from .net (c#) to C++ or C++/CLI.
    /// </summary>
    internal class PositioningDriver : BrasatecPositioningBase
    {
        private readonly ProxyGnssSensor _loggingProxySensor;
        private PositioningSettings _actualSettings;
        private PositioningSettingsProxy _actualSettingsProxy;
        private readonly IBrasatecPositioningProxy _positioningProxy;
        private readonly ListenerBridgeContainer<PositioningObservationEventArgs, PositionObservationListener> _newObservationsBridges;
        private readonly ListenerBridgeContainer<StreamingStateChangedEventArgs, StreamingStateListener> _streamingStateChangedBridge;
        private readonly object _lock = new object();

        /// <summary>
        /// Two-way table between the managed and proxy parameter enums: MapKeyToValue goes from
        /// managed to proxy, and MapValueToKey goes the other way. A new type also needs a branch
        /// in CreatePositioningParameter, or that method ends in ArgumentOutOfRangeException.
        /// </summary>
        private class PositioningParameterTypeMap : MappingTable<PositioningParameterTypeMap, PositioningParameterType, PositioningParameterTypeProxy>
        {
            protected override void Fill()
            {
                Add(PositioningParameterType.MotionState, PositioningParameterTypeProxy.PPT_MotionState);
                Add(PositioningParameterType.PositionRate, PositioningParameterTypeProxy.PPT_PositionRate);
            }
        }

        /// <summary>
        /// Follows the native streaming state from construction on, so CurrentStreamingState is
        /// kept up to date.
        /// </summary>
        /// <exception cref="NotConnectedException">If the sensor is not connected.</exception>
        public PositioningDriver(ProxyGnssSensor loggingProxySensor, Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy brasatecInterfaceProxy)
            : base(loggingProxySensor)
        {
            _loggingProxySensor = loggingProxySensor;
            // The base constructor has already run by now, but no native proxy or listener bridge
            // is created for a disconnected sensor.
            if (_loggingProxySensor.ConnectionState != Connection.ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            _positioningProxy = IBrasatecPositioningProxy.getBrasatecPositioning(brasatecInterfaceProxy);
            _newObservationsBridges = new ListenerBridgeContainer<PositioningObservationEventArgs, PositionObservationListener>(loggingProxySensor, _positioningProxy.addPositionListener, _positioningProxy.removePositionListener);
            _streamingStateChangedBridge = new ListenerBridgeContainer<StreamingStateChangedEventArgs, StreamingStateListener>(loggingProxySensor, _positioningProxy.addStreamingStateChangedListener, _positioningProxy.removeStreamingStateChangedListener);
            // Subscribing through the driver's own event sends this handler into the
            // streaming-state bridge like any outside subscriber, so native changes update
            // StreamingState.
            StreamingStateChanged += OnStreamingStateChanged;
        }

        public override event EventHandler<PositioningObservationEventArgs> NewPositioningObservations { add { _newObservationsBridges.Add(value); } remove { _newObservationsBridges.Remove(value); } }
        public sealed override event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged { add { _streamingStateChangedBridge.Add(value); } remove { _streamingStateChangedBridge.Remove(value); } }

        /// <inheritdoc/>
        public override IEnumerable<PositioningParameterType> ListSupportedPositioningParameterTypes()
        {
            // This parses as (state == Connected) == false, so it throws only when the sensor is
            // not connected. The method is an iterator, so this check and the native call run on
            // the first enumeration, not when the method is called.
            if (_loggingProxySensor.ConnectionState == Connection.ConnectionState.Connected==false)
            {
                throw new NotConnectedException();
            }

            var supportedPositioningParameterTypes = _positioningProxy.listSupportedPositioningParameterTypes();

            foreach (var proxyType in supportedPositioningParameterTypes)
            {
                yield return PositioningParameterTypeMap.Map.MapValueToKey(proxyType);
            }
        }



        /// <inheritdoc/> 
        public override IPositioningParameter CreatePositioningParameter(PositioningParameterType positioningParameterType)
        {
            if (_loggingProxySensor.ConnectionState == Connection.ConnectionState.Connected != true)
            {
                throw new NotConnectedException();
            }

            // Enumerating the iterator repeats the connection check and asks the native side for
            // its list again on every call.
            if (!ListSupportedPositioningParameterTypes().Contains(positioningParameterType))
            {
                throw new ArgumentException("Given positioning parameter type is not supported.", "positioningParameterType");
            }

            if(positioningParameterType == PositioningParameterType.MotionState)
            {
                // The native parameter object is created for the mapped proxy type and wrapped in
                // the managed class that matches the requested type.
                return new MotionStateParameter(_positioningProxy.createPositioningParameter(PositioningParameterTypeMap.Map.MapKeyToValue(positioningParameterType)));
            }

            if(positioningParameterType == PositioningParameterType.PositionRate)
            {
                return new ProxiedPositioningParameterRate(_positioningProxy.createPositioningParameter(PositioningParameterTypeMap.Map.MapKeyToValue(positioningParameterType)));
            }

            // A type that passes the support check but has no wrapper branch above ends here.
            throw new System.ArgumentOutOfRangeException("positioningParameterType");
        }

        /// <inheritdoc/> 
        public override void StartPositioning(PositioningSettings settings)
        {
            lock (this._lock)
            {
                if (_loggingProxySensor.ConnectionState == Connection.ConnectionState.Connected != true)
                {
                    throw new NotConnectedException();
                }

                // A fresh settings proxy replaces the previous one before any parameter is
                // checked.
                this._actualSettingsProxy = new PositioningSettingsProxy();

                foreach(var parameter in settings.Parameters)
                {
                    // Only parameters that hold a native proxy object can be passed on. Any other
                    // subclass aborts the start with ArgumentException before the native call is
                    // made.
                    var proxyObjectHolder = parameter as IProxyObjectHolder<IPositioningParameterProxy>;

                    if(proxyObjectHolder != null)
                    {
                        this._actualSettingsProxy.add(proxyObjectHolder.ProxyObject);

                        continue;
                    }

                    throw new ArgumentException("Unknown parameter subclass", "settings");
                }

                this._positioningProxy.startPositioning(this._actualSettingsProxy);

                // Settings are recorded only after the native start returns, so a failed start
                // leaves the previous settings in place.
                this._actualSettings = settings;
            }
        }

        /// <inheritdoc/> 
        public override void StopPositioning()
        {
            lock (this._lock)
            {
                if (_loggingProxySensor.ConnectionState == Connection.ConnectionState.Connected != true)
                {
                    throw new NotConnectedException();
                }

                // The native stop is requested only once a start has created a settings proxy, so
                // before any start this method only checks the connection. The field is never
                // cleared, so later stops still reach the native side.
                if(this._actualSettingsProxy != null)
                {
                    this._positioningProxy.stopPositioning();
                }
            }
        }

        private void OnStreamingStateChanged(object sender, StreamingStateChangedEventArgs args)
        {
            // Copies the native state into the base class property; the handler runs on whichever
            // thread raises the event and takes no lock.
            StreamingState = args.StreamingState;
        }
    }
}
