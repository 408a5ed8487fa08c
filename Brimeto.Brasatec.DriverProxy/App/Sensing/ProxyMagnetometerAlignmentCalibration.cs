namespace App.Sensing
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Brimeto.Brasatec.DriverCommon;
    using Brimeto.Brasatec.DriverProxy.Common.Bridge;
    using Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.Calibration;
    using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
    using Brimeto.Brasatec.Interfaces.Calibration;

    /// <summary>
    /// Wraps a native magnetometer alignment. Its steps are fetched once from the driver and
    /// cached, as in <see cref="ProxyMagnetometerCalibration"/>.
    /// </summary>
    internal class ProxyMagnetometerAlignmentCalibration : CalibrationContainer
    {
        private readonly IMagnetometerAlignmentProxy _calibration;
        private List<ICalibrationStep> _steps;
        private ICalibrationStepVector _stepsVector;
        private readonly StepMapper _stepMapper;
        private readonly ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener> _listenerBridgeContainer ;
        internal ProxyMagnetometerAlignmentCalibration(ProxySensor proxySensor, IMagnetometerAlignmentProxy calibration)
        {
            _calibration = calibration;
            _stepMapper = new StepMapper(proxySensor);
            _listenerBridgeContainer = new ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>(proxySensor, calibration.addCalibrationStepChangedListener, calibration.removeCalibrationStepChangedListener);
        }

        public override CalibrationType Type
        {
            get { return CalibrationType.MagnetometerAlignment; }
        }

        public sealed override IEnumerable<ICalibrationStep> Steps
        {
            get
            {
                if (_steps == null)
                {
                    _steps = new List<ICalibrationStep>();
                    // The native vector is stored in a field next to the mapped list, so it is
                    // kept alive as long as the wrapped steps are.
                    _stepsVector = _calibration.getSteps();
                    foreach (var step in _stepsVector)
                    {
                        _steps.Add(_stepMapper.MapStep(step));
                    }
                }
                return _steps;
            }
        }

        public override event EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged
        {
            add
            {
                _listenerBridgeContainer.Add(value);
                // This runs after every Add, so each add re-sets the step mapper on the shared
                // listener. That way the listener can map step proxies in the events it raises.
                _listenerBridgeContainer.GetListener().SetStepMapper(_stepMapper);
            }
            remove
            {
                _listenerBridgeContainer.Remove(value);
            }
        }

        /// <summary>
        /// No parameters or requirements are supported. CreateParameter and
        /// GetCalibrationRequirement therefore throw for any type.
        /// </summary>
        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            return Enumerable.Empty<CalibrationParameterType>();
        }

        public override ICalibrationParameter CreateParameter(CalibrationParameterType type)
        {
            throw new ArgumentException("Unsupported parameter", "type");
        }

        public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
        {
            return Enumerable.Empty<CalibrationRequirementType>();
        }

        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
        {
            throw new ArgumentException("Unsupported CalibrationRequirement", "type");
        }

        public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
        {
            // This blocks until the native call returns. A null parameters argument is passed
            // straight to the mapper.
            _calibration.runCalibrationBlocking(CalibrationParameterMap.Map.MapCalibrationParameters(parameters));
        }

        public override void EndRunCalibration(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }
    }
}
