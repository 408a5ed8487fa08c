/*
 * Exposes position streaming of a connected GNSS sensor through a native tilted-measurement proxy.
 * The constructor fetches the proxy and wraps its listener add and remove methods in bridge
 * containers that back the observation and streaming-state events. It also subscribes itself, so
 * the base StreamingState follows the native state. The calibration state is read from the native
 * side and translated through a five-entry mapping table. Start and stop share a lock, and each
 * public operation first requires a connected sensor.
 */
using System;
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
    internal class TiltMeasurementDriver : BrasatecTiltedMeasurementBase
    {
        private readonly ProxyGnssSensor _loggingProxySensor;
        private readonly IBrasatecTiltedMeasurementProxy _tiltedMeasurementProxy;
        private readonly ListenerBridgeContainer<PositioningObservationEventArgs, PositionObservationListener> _newObservationsBridges;
        private readonly ListenerBridgeContainer<StreamingStateChangedEventArgs, StreamingStateListener> _streamingStateChangedBridge;
        private readonly object _lock = new object();

        /// <summary>
        /// Pairs each managed calibration state with its proxy counterpart.
        /// GetTiltSensorCalibrationState uses the table only in the proxy-to-managed direction.
        /// </summary>
        private class TiltCalibrationStateMap : MappingTable<TiltCalibrationStateMap, TiltSensorCalibrationState, TiltSensorCalibrationStateProxy>
        {
            protected override void Fill()
            {
                Add(TiltSensorCalibrationState.Calibrated, TiltSensorCalibrationStateProxy.TSC_Calibrated);
                Add(TiltSensorCalibrationState.NeedsTiltCalibration, TiltSensorCalibrationStateProxy.TSC_NeedsTiltCalibration);
                Add(TiltSensorCalibrationState.NeedsMagnetometerCalibration, TiltSensorCalibrationStateProxy.TSC_NeedsMagnetometerCalibration);
                Add(TiltSensorCalibrationState.NeedsCalibration, TiltSensorCalibrationStateProxy.TSC_NeedsCalibration);
                Add(TiltSensorCalibrationState.CalibrationExpired, TiltSensorCalibrationStateProxy.TSC_CalibrationExpired);
            }
        }

        /// <summary>
        /// Follows the native streaming state from construction on, so CurrentStreamingState is
        /// kept up to date.
        /// </summary>
        /// <exception cref="NotConnectedException">If the sensor is not connected.</exception>
        public TiltMeasurementDriver(ProxyGnssSensor loggingProxySensor, Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy brasatecInterfaceProxy)
            : base(loggingProxySensor)
        {
            _loggingProxySensor = loggingProxySensor;
            // The base constructor has already run by now, but no native proxy or bridge is
            // created for a disconnected sensor.
            if (_loggingProxySensor.ConnectionState != Connection.ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            _tiltedMeasurementProxy = IBrasatecTiltedMeasurementProxy.getBrasatecTiltedMeasurement(brasatecInterfaceProxy);
            _newObservationsBridges = new ListenerBridgeContainer<PositioningObservationEventArgs, PositionObservationListener>(loggingProxySensor, _tiltedMeasurementProxy.addPositionListener, _tiltedMeasurementProxy.removePositionListener);
            _streamingStateChangedBridge = new ListenerBridgeContainer<StreamingStateChangedEventArgs, StreamingStateListener>(loggingProxySensor, _tiltedMeasurementProxy.addStreamingStateChangedListener, _tiltedMeasurementProxy.removeStreamingStateChangedListener);
            // This subscription goes through the streaming-state bridge like any outside
            // subscriber, which keeps StreamingState in step with native changes from construction
            // on.
            StreamingStateChanged += OnStreamingStateChanged;
        }

        public override event EventHandler<PositioningObservationEventArgs> NewPositioningObservations { add { _newObservationsBridges.Add(value); } remove { _newObservationsBridges.Remove(value); } }
        public sealed override event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged { add { _streamingStateChangedBridge.Add(value); } remove { _streamingStateChangedBridge.Remove(value); } }

        /// <inheritdoc/> 
		public override TiltSensorCalibrationState GetTiltSensorCalibrationState()
        {
            // This parses as (state == Connected) != true, so it throws only when the sensor is
            // not connected.
            if (_loggingProxySensor.ConnectionState == Connection.ConnectionState.Connected != true)
            {
                throw new NotConnectedException();
            }

            // Each call queries the native sensor and caches nothing, so the result reflects the
            // sensor's current calibration.
            var proxyState = TiltCalibrationStateMap.Map.MapValueToKey(_tiltedMeasurementProxy.getTiltSensorCalibrationState());
            return proxyState;
        }

        /// <inheritdoc/> 
        public override void StartPositioning(double reducedAntennaHeight)
        {
            lock (this._lock)
            {
				// This check runs inside the lock, so a stop cannot interleave between the check
				// and the native start.
				if( _loggingProxySensor.ConnectionState == Connection.ConnectionState.Connected != true )
                {
                    throw new NotConnectedException();
                }
                // The reduced antenna height is passed unchanged to the native side, with no range
                // check here.
                _tiltedMeasurementProxy.startPositioning(reducedAntennaHeight);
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

                // Unlike the positioning driver, this always requests the native stop, even when
                // no start has been made.
                _tiltedMeasurementProxy.stopPositioning();
            }
        }

        private void OnStreamingStateChanged(object sender, StreamingStateChangedEventArgs args)
        {
            // Copies the native state into the base class property without taking the lock that
            // start and stop use.
            StreamingState = args.StreamingState;
        }
    }
}
