/*
 * Adapts an autolock calibration proxy to the managed AutolockCalibration API. Enum values and
 * parameters are translated through shared map instances, and steps through a
 * CalibrationStepMapper built from the sensor. Step-change events go through a listener container
 * that registers with the proxy through its add and remove listener methods. Steps are fetched
 * once and cached, while the supported parameter and requirement types are read again from the
 * proxy each time they are enumerated.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.Calibration;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Calibration;

namespace AutolockCalibrationBridge
{
    internal class AutolockCalibrationAdapter : AutolockCalibration
    {
        private readonly IAutolockCalibrationProxy proxy;
        /// <summary>
        /// Step cache, null until the first read of Steps.
        /// </summary>
        private List<ICalibrationStep> steps;
        /// <summary>
        /// Vector the cached steps were read from, assigned together with steps on that first read.
        /// </summary>
        private ICalibrationStepVector stepVector;
        private readonly CalibrationStepMapper stepMapper;
        private readonly ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener> listenerContainer;

        public AutolockCalibrationAdapter(ProxySensor proxySensor, IAutolockCalibrationProxy calibration)
        {
            proxy = calibration;
            stepMapper = new CalibrationStepMapper(proxySensor);
            // The container is given the proxy's own add and remove listener methods, so
            // subscribing here registers with the proxy side.
            listenerContainer = new ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>(proxySensor, calibration.addCalibrationStepChangedListener, calibration.removeCalibrationStepChangedListener);
        }

        public override event EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged
        {
            add
            {
                listenerContainer.Add(value);
                // Every add hands the mapper to the container's current listener, so each listener
                // the container returns after an add gets it.
                listenerContainer.GetListener().SetStepMapper(stepMapper);
            }
            remove
            {
                listenerContainer.Remove(value);
            }
        }

        public sealed override IEnumerable<ICalibrationStep> Steps
        {
            get
            {
                // Lazy load: the first read fetches and maps all steps, and later reads return the
                // same list without querying the proxy again. An empty vector leaves an empty list
                // cached.
                if (steps == null)
                {
                    steps = new List<ICalibrationStep>();
                    this.stepVector = proxy.getSteps();
                    // The using block disposes the enumerator even if mapping a step throws.
                    using (ICalibrationStepVector.ICalibrationStepVectorEnumerator calibrationStepVectorEnumerator = this.stepVector.GetEnumerator()) {
                        while (calibrationStepVectorEnumerator.MoveNext())
                        {
                            ICalibrationStepProxy calibrationStepWrapper = calibrationStepVectorEnumerator.Current;
                            steps.Add(stepMapper.MapStep(calibrationStepWrapper));
                        }
                    }
                }
                return steps;
            }
        }

        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            // Iterator method: this proxy call runs only when enumeration starts, and again on
            // every new enumeration.
            CalibrationParameterTypeVector calibrationParameterTypeVector = proxy.listSupportedCalibrationParameterTypes();
            using (CalibrationParameterTypeVector.CalibrationParameterTypeVectorEnumerator calibrationParameterTypeVectorEnumerator = calibrationParameterTypeVector.GetEnumerator()) 
            {
                while (calibrationParameterTypeVectorEnumerator.MoveNext())
                {
                    CalibrationParameterTypeProxy calibrationParameterTypeWrapper = calibrationParameterTypeVectorEnumerator.Current;
                    // Each proxy value is converted back to its managed key through the shared
                    // parameter map.
                    yield return
                        CalibrationParameterMap.Map.MapValueToKey(calibrationParameterTypeWrapper);
                }
            }
        }

        public override ICalibrationParameter CreateParameter(CalibrationParameterType type)
        {
            // Only IgnoreWarning is handled. Any other type throws, whatever
            // ListSupportedParameterTypes returns.
            if (type == CalibrationParameterType.IgnoreWarning)
            {
                return
                    new CalibrationParameterIgnoreWarning(proxy.createParameter(
                        CalibrationParameterMap.Map.MapKeyToValue(type)));
            }

            throw new NotSupportedException("Calibration parameter type is not supported");
        }

        public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
        {
            // Like ListSupportedParameterTypes, this runs lazily on each enumeration.
            CalibrationRequirementTypeVector calibrationRequirementTypeVector = proxy.listSupportedCalibrationRequirementTypes();
            using (CalibrationRequirementTypeVector.CalibrationRequirementTypeVectorEnumerator calibrationRequirementTypeVectorEnumerator = 
                calibrationRequirementTypeVector.GetEnumerator())
            {
                while (calibrationRequirementTypeVectorEnumerator.MoveNext())
                {
                    CalibrationRequirementTypeProxy calibrationRequirementTypeWrapper = calibrationRequirementTypeVectorEnumerator.Current;
                    yield return CalibrationRequirementTypeMap.Map.MapValueToKey(calibrationRequirementTypeWrapper);
                }
            }
        }

        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
        {
            // The managed type is mapped to its proxy value and queried, and the proxy result is
            // turned into a requirement by the same map.
            return CalibrationRequirementTypeMap.Map.ToRequirement(proxy.getCalibrationRequirement(CalibrationRequirementTypeMap.Map.MapKeyToValue(type)));
        }

        public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
        {
            // All parameters are converted in one call, and this call blocks until the proxy's run
            // returns.
            proxy.runCalibrationBlocking(CalibrationParameterMap.Map.MapCalibrationParameters(parameters));
        }

        public override void EndRunCalibration(IAsyncResult asyncResult)
        {
            // Completing an asynchronous run is left wholly to AsyncHelper.EndMethod with the
            // given result.
            AsyncHelper.EndMethod(asyncResult);
        }
    }
}
