/*
 * Adapts a tilt compensator calibration proxy to the CompensatorCalibration base type. Steps are
 * read from the proxy once, mapped through a CalibrationStepMapper and cached. Step-changed
 * subscriptions go through a listener container that uses the proxy's add and remove listener
 * methods. No parameter types or requirement types are offered, so the list methods return empty
 * sequences and the matching create and get methods always throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.Calibration;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Calibration;

namespace AutolockCalibrationBridge
{
    internal class CompensatorCalibrationAdapter : CompensatorCalibration
    {
        private readonly ITiltCompensatorCalibrationProxy _tiltCompensatorCalibrationProxy;
        /// <summary>
        /// Shared by Steps and by the step-changed listener so both map step proxies the same way.
        /// </summary>
        private readonly CalibrationStepMapper _calibrationStepMapper;
        private readonly ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>
            _calibrationStepChangedListenerContainer;

        /// <summary>
        /// Null until Steps is first read, then returned unchanged on later reads.
        /// </summary>
        private List<ICalibrationStep> _steps;
        /// <summary>
        /// Set only when Steps builds its cache from the proxy.
        /// </summary>
        private ICalibrationStepVector _stepVector = null;

        public CompensatorCalibrationAdapter(ProxySensor proxySensor, ITiltCompensatorCalibrationProxy calibration)
        {
            _tiltCompensatorCalibrationProxy = calibration;
            _calibrationStepMapper = new CalibrationStepMapper(proxySensor);
            _calibrationStepChangedListenerContainer = new ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>(proxySensor, calibration.addCalibrationStepChangedListener, calibration.removeCalibrationStepChangedListener);
        }

        public sealed override IEnumerable<ICalibrationStep> Steps
        {
            get
            {
                // Only the first read queries the proxy, so later changes to the proxy's steps are
                // not seen.
                if (_steps != null)
                {
                    return _steps;
                }

                _stepVector = _tiltCompensatorCalibrationProxy.getSteps();

                _steps = new List<ICalibrationStep>();

                // Each vector element is cast to ICalibrationStepProxy and mapped in the proxy's
                // order.
                foreach (ICalibrationStepProxy calibrationStepProxy in _stepVector)
                {
                    _steps.Add(_calibrationStepMapper.MapStep(calibrationStepProxy));
                }

                return _steps;
            }
        }

        public override event EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged
        {
            add
            {
                // The mapper is assigned to the container's listener after each added handler.
                _calibrationStepChangedListenerContainer.Add(value);
                _calibrationStepChangedListenerContainer.GetListener()
                    .SetStepMapper(_calibrationStepMapper);
            }
            remove { _calibrationStepChangedListenerContainer.Remove(value); }
        }

        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            // Empty to match CreateParameter, which rejects every type.
            return Enumerable.Empty<CalibrationParameterType>();
        }

        public override ICalibrationParameter CreateParameter(CalibrationParameterType type)
        {
            throw new ArgumentException("Unsupported parameter", "type");
        }

        public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
        {
            // Empty to match GetCalibrationRequirement, which rejects every type.
            return Enumerable.Empty<CalibrationRequirementType>();
        }

        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
        {
            throw new ArgumentException("Unsupported CalibrationRequirement", "type");
        }

        public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
        {
            // Parameters are converted to proxy form first, and the call blocks until the proxy
            // returns.
            _tiltCompensatorCalibrationProxy.runCalibrationBlocking(
                MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map
                    .MapCalibrationParameters(parameters));
        }

        public override void EndRunCalibration(IAsyncResult asyncResult)
        {
            // Completion is handed to AsyncHelper.EndMethod.
            AsyncHelper.EndMethod(asyncResult);
        }
    }
}
