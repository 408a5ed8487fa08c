/*
 * Adapts a collimation error calibration proxy to the CollimationErrorCalibration base type. Steps
 * are fetched from the proxy once, mapped through a CalibrationStepMapper and cached in a list
 * that later reads return. Event subscriptions go to a listener container built from the proxy's
 * add and remove listener methods, and each added listener is given the same step mapper.
 * Requirement types and parameters are translated between interface enums and proxy enums through
 * MappingTable lookups. No parameter types are offered: listing returns an empty sequence and
 * creating one always throws.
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
    internal class CollimationErrorCalibrationAdapter : CollimationErrorCalibration
    {
        /// <summary>
        /// Target of every calibration call made by this adapter.
        /// </summary>
        private readonly ICollimationErrorCalibrationProxy _collimationErrorCalibrationProxy;
        /// <summary>
        /// One mapper serves both Steps and the step-changed listener, so steps are mapped by the
        /// same object in both paths.
        /// </summary>
        private readonly CalibrationStepMapper _calibrationStepMapper;
        private readonly ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>
            _calibrationStepChangedListenerContainer;

        /// <summary>
        /// Null until Steps is first read, then the cache returned on every later read.
        /// </summary>
        private List<ICalibrationStep> _steps;
        /// <summary>
        /// Holds the vector from the proxy's getSteps call, assigned only when Steps builds its
        /// cache.
        /// </summary>
        private ICalibrationStepVector _stepVector = null;

        public CollimationErrorCalibrationAdapter(ProxySensor proxySensor, ICollimationErrorCalibrationProxy calibration)
        {
            _collimationErrorCalibrationProxy = calibration;
            _calibrationStepMapper = new CalibrationStepMapper(proxySensor);
            _calibrationStepChangedListenerContainer = new ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>(proxySensor, calibration.addCalibrationStepChangedListener, calibration.removeCalibrationStepChangedListener);
        }

        public sealed override IEnumerable<ICalibrationStep> Steps
        {
            get
            {
                // After the first read the proxy is not queried again, so later changes to the
                // proxy's step list are not reflected here.
                if (_steps != null)
                {
                    return _steps;
                }

                _stepVector = _collimationErrorCalibrationProxy.getSteps();

                _steps = new List<ICalibrationStep>();

                // The foreach casts each vector element to ICalibrationStepProxy and keeps the
                // proxy's order in the mapped list.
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
                // The mapper is set on the container's listener after every add, not only the
                // first one.
                _calibrationStepChangedListenerContainer.Add(value);
                _calibrationStepChangedListenerContainer.GetListener()
                    .SetStepMapper(_calibrationStepMapper);
            }
            // Removing a handler leaves the listener's mapper unchanged.
            remove { _calibrationStepChangedListenerContainer.Remove(value); }
        }

        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            // Empty so callers find nothing to pass to CreateParameter, which rejects every type.
            return Enumerable.Empty<CalibrationParameterType>();
        }

        public override ICalibrationParameter CreateParameter(CalibrationParameterType type)
        {
            // Thrown for any value of type, since no parameter type is supported.
            throw new ArgumentException("Unsupported parameter", "type");
        }

        public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
        {
            // Because this method uses yield, the proxy is called only once enumeration starts and
            // again on each new enumeration.
            var vector = _collimationErrorCalibrationProxy.listSupportedCalibrationRequirementTypes();
            foreach (var type in vector)
            {
                // Each proxy value is mapped back to its interface key, one result per vector
                // entry, in vector order.
                yield return MappingTable<CalibrationRequirementTypeMap, CalibrationRequirementType, CalibrationRequirementTypeProxy>.Map
                    .MapValueToKey(type);
            }
        }

        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
        {
            // The interface type is mapped to its proxy value, the proxy returns the requirement,
            // and ToRequirement converts it back to an interface object.
            return
                MappingTable
                    <CalibrationRequirementTypeMap
                        , CalibrationRequirementType
                        , CalibrationRequirementTypeProxy>.Map
                    .ToRequirement(
                        _collimationErrorCalibrationProxy
                            .getCalibrationRequirement(
                                MappingTable
                                    <CalibrationRequirementTypeMap
                                        , CalibrationRequirementType
                                        , CalibrationRequirementTypeProxy>.Map
                                    .MapKeyToValue(type)));
        }

        public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
        {
            // Parameters are converted to the proxy form before the call, which blocks the calling
            // thread until the proxy returns.
            _collimationErrorCalibrationProxy.runCalibrationBlocking(
                MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map
                    .MapCalibrationParameters(parameters));
        }

        public override void EndRunCalibration(IAsyncResult asyncResult)
        {
            // Completion is handed to AsyncHelper.EndMethod with the given async result.
            AsyncHelper.EndMethod(asyncResult);
        }
    }
}
