/*
 * Exposes the sensor's calibrations through the BrasatecCalibrationBase contract by wrapping the
 * native calibration proxy. The constructor requires a connected sensor, fetches the proxy and
 * sets up a listener bridge for active-calibration changes. Calibrations builds wrappers once from
 * the proxy's supported list: each native container becomes a tilt, magnetometer or alignment
 * wrapper, and types it does not know are dropped. The result is cached for later reads. Native
 * type values are mapped to the public enum both for ActiveCalibrationType and, through the nested
 * listener, for change events placed on the sensor's event queue.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.Calibration
{
    using System;
    using System.Collections.Generic;
    using App.Sensing;
    using DriverCommon;
    using DriverCommon.Interfaces.Calibration;
    using Brimeto.Brasatec.Connection;
    using Interfaces;
    using Interfaces.Calibration;
    using Wrapper;
    using CalibrationType = Interfaces.Calibration.CalibrationType;

    public class BrasatecCalibration : BrasatecCalibrationBase
    {
        private readonly ProxySensor _proxySensor;
        private readonly IBrasatecCalibrationProxy _calibration;
        /// <summary>
        /// Stays null until Calibrations is first read; from then on it holds the mapped list.
        /// </summary>
        private IEnumerable<CalibrationContainer> _calibrations = null;
        private readonly ListenerBridgeContainer<CalibrationTypeEventArgs, ActiveCalibrationChangedListener> _bridge;

        public BrasatecCalibration(ProxySensor proxySensor, IBrasatecInterfaceProxy interfaceProxy)
        {
            _proxySensor = proxySensor;

            if (_proxySensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();

            _calibration = IBrasatecCalibrationProxy.getBrasatecCalibration(interfaceProxy);

            _bridge = new ListenerBridgeContainer<CalibrationTypeEventArgs, ActiveCalibrationChangedListener>(proxySensor, _calibration.addActiveCalibrationChangeListener,
                _calibration.removeActiveCalibrationChangeListener);
        }

        public override CalibrationType ActiveCalibrationType
        {
            get
            {
                // Each read asks the proxy again; the active type is not cached.
                CalibrationTypeProxy activeCalibrationTypeProxy = _calibration.getActiveCalibrationType();
                CalibrationType activeCalibrationType = MapCalibrationType(activeCalibrationTypeProxy);
                return activeCalibrationType;
            }
            set
            {
            }
        }

        public override event EventHandler<CalibrationTypeEventArgs> ActiveCalibrationTypeChanged
        {
            add
            {
                _bridge.Add(value);
            }
            remove
            {
                _bridge.Remove(value);
            }
        }

        /// <summary>
        /// Gets a list of known CalibrationTypes
        /// </summary>
        protected override IEnumerable<CalibrationContainer> Calibrations
        {
            get
            {
                // The connection check runs on every read and before the cache check, so a
                // disconnected sensor throws even when the list is already cached.
                if (_proxySensor.ConnectionState != ConnectionState.Connected)
                    throw new NotConnectedException();

                if (_calibrations != null)
                    return _calibrations;

                var containers = new List<CalibrationContainer>();
                foreach (var container in _calibration.listSupportedCalibrations())
                {
                    var calibrationContainer = MapCalibration(container);
                    // MapCalibration returns null for CT_None and unknown types, so those are
                    // skipped and the list can be shorter than the native one.
                    if (calibrationContainer != null)
                        containers.Add(calibrationContainer);
                }

                _calibrations = containers;

                return _calibrations;
            }
        }

        protected virtual CalibrationContainer MapCalibration(ICalibrationContainerProxy calibrationContainerProxy)
        {
            // For example, CT_TiltSensorCalibration yields a ProxyTiltCalibration whose
            // constructor reads and maps its native steps at once.
            switch (calibrationContainerProxy.getType())
            {
                case CalibrationTypeProxy.CT_TiltSensorCalibration:
                    return new ProxyTiltCalibration(_proxySensor, ITiltCalibrationProxy.getTiltCalibration(calibrationContainerProxy));
                case CalibrationTypeProxy.CT_MagnetometerCalibration:
                    return new ProxyMagnetometerCalibration(_proxySensor, IMagnetometerCalibrationProxy.getMagnetometerCalibration(calibrationContainerProxy));
                case CalibrationTypeProxy.CT_MagnetometerAllignment:
                    return new ProxyMagnetometerAlignmentCalibration(_proxySensor, IMagnetometerAlignmentProxy.getMagnetometerAlignment(calibrationContainerProxy));
                case CalibrationTypeProxy.CT_None:
                    return null;
                default:
                    return null;
            }
        }

        protected virtual CalibrationType MapCalibrationType(CalibrationTypeProxy calibrationTypeProxy)
        {
            switch (calibrationTypeProxy)
            {
                case CalibrationTypeProxy.CT_TiltSensorCalibration:
                    return CalibrationType.TiltSensorCalibration;
                case CalibrationTypeProxy.CT_MagnetometerCalibration:
                    return CalibrationType.MagnetometerCalibration;
                case CalibrationTypeProxy.CT_MagnetometerAllignment:
                    return CalibrationType.MagnetometerAlignment;
                case CalibrationTypeProxy.CT_None:
                    return CalibrationType.None;
                default:
                    // Native values not listed above fall back to None rather than throwing.
                    return CalibrationType.None;
            }
        }

        /// <summary>
        /// Pairs each public CalibrationState with its native CalibrationStateProxy value; Fill
        /// lists six states.
        /// </summary>
        internal class CalibrationStateMap : MappingTable<CalibrationStateMap, CalibrationState, CalibrationStateProxy>
        {
            protected override void Fill()
            {
                Add(CalibrationState.Canceled, CalibrationStateProxy.CS_Canceled);
                Add(CalibrationState.Idle, CalibrationStateProxy.CS_Idle);
                Add(CalibrationState.WaitForConfirm, CalibrationStateProxy.CS_WaitForConfirm);
                Add(CalibrationState.Finished, CalibrationStateProxy.CS_Finished);
                Add(CalibrationState.Running, CalibrationStateProxy.CS_Running);
                Add(CalibrationState.Prepare, CalibrationStateProxy.CS_Prepare);
            }
        }

        /// <summary>
        /// Receives native active-calibration change callbacks and turns each one into a
        /// CalibrationTypeEventArgs placed on EventInvokeQueue, rather than calling EventHandler
        /// directly.
        /// </summary>
        private class ActiveCalibrationChangedListener : IActiveCalibrationChangedListenerProxy,
            IListenerBridge<CalibrationTypeEventArgs>
        {
            public IEventInvokeQueue<CalibrationTypeEventArgs> EventInvokeQueue { get; set; }
            public EventHandler<CalibrationTypeEventArgs> EventHandler { get; set; }

            /// <summary>
            /// The type is mapped through the sensor's registered calibration interface, so an
            /// override of the virtual MapCalibrationType in a subclass also applies to events.
            /// </summary>
            public override void activeCalibrationTypeChanged(CalibrationTypeEventProxy calibrationTypeEvent)
            {
                // This cast assumes the registered calibration interface is an BrasatecCalibration; any
                // other implementation throws InvalidCastException.
                var type = ((BrasatecCalibration) EventInvokeQueue.Sensor.GetInterface<IBrasatecCalibration>(Interfaces.InterfaceType.Calibration)).MapCalibrationType(calibrationTypeEvent.getCalibrationType());
                EventInvokeQueue.Enqueue(new CalibrationTypeEventArgs(type));
            }
        }
    }
}
