/*
 * Adapts a native automatic Autolock calibration proxy to the managed AutolockCalibrationAutomatic
 * API. Enum values and parameters cross the boundary through MappingTable singletons in both
 * directions. The step list is read from the proxy once and cached. Step-change events are relayed
 * through a listener container whose listener gets the same step mapper used for Steps. Blocking
 * runs go straight to the proxy, while EndRunCalibration hands the async result to AsyncHelper.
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
	internal class AutolockCalibration2 : AutolockCalibrationAutomatic
	{
		#region fields --------------------------------------------------------------
		private readonly IAutolockAutomaticCalibrationProxy calibrationProxy;
        /// <summary>
        /// One instance is shared by Steps and the step-changed listener, so both convert native
        /// steps the same way.
        /// </summary>
        private readonly CalibrationStepMapper stepMapper;

        // cache of the mapped steps
        private List<ICalibrationStep> steps;

        // holds the native step vector the cached steps were read from
        private ICalibrationStepVector stepVector;

        /// <summary>
        /// Hooks managed handlers into the proxy through the add and remove listener methods passed
        /// in the constructor.
        /// </summary>
        private readonly ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener> stepChangedListeners;
		#endregion

		public AutolockCalibration2(ProxySensor proxySensor, IAutolockAutomaticCalibrationProxy calibration)
		{
			calibrationProxy = calibration;
			stepMapper = new CalibrationStepMapper(proxySensor);
			stepChangedListeners = new ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>(proxySensor, calibration.addCalibrationStepChangedListener, calibration.removeCalibrationStepChangedListener);
		}

		public override sealed IEnumerable<ICalibrationStep> Steps
		{
			get
			{
				// The list is built only on first access and later reads return the same list, so
				// steps that change on the native side afterwards are not reread.
				if (steps == null)
				{
					steps = new List<ICalibrationStep>();

					stepVector = calibrationProxy.getSteps();
					foreach (var item in stepVector) {
						steps.Add(stepMapper.MapStep(item));
					}
				}
				return steps;
			}
		}

		public override event EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged
		{
			add
			{
				// The handler is added before GetListener is asked for the listener, which is then
				// given the shared step mapper so that steps in events are mapped like those in
				// Steps.
				stepChangedListeners.Add(value);
				stepChangedListeners.GetListener().SetStepMapper(stepMapper);
			}

			remove { stepChangedListeners.Remove(value); }
		}

		public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
		{
            // Because the method is an iterator, the proxy is queried only when the result is
            // enumerated, and again on every enumeration; each native value is mapped back to its
            // managed key.
            var parameterTypes = calibrationProxy.listSupportedCalibrationParameterTypes();
            foreach (var item in parameterTypes)
            {
                yield return MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map.MapValueToKey(item);
            }
		}

		public override ICalibrationParameter CreateParameter(CalibrationParameterType type)
		{
            // Only IgnoreWarning is supported: its key is mapped to the proxy type, a native
            // parameter is created and wrapped, and any other type throws NotSupportedException.
            if (type == CalibrationParameterType.IgnoreWarning) return new CalibrationParameterIgnoreWarning(calibrationProxy.createParameter(MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map.MapKeyToValue(type)));
            throw new NotSupportedException("Calibration parameter type is not supported");
        }

		public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes ()
		{
            // The method is lazy like ListSupportedParameterTypes, so the proxy call happens at
            // enumeration time.
            var requirementTypes = calibrationProxy.listSupportedCalibrationRequirementTypes ();
            foreach (var item in requirementTypes)
            {
                yield return MappingTable<CalibrationRequirementTypeMap, CalibrationRequirementType, CalibrationRequirementTypeProxy>.Map.MapValueToKey(item);
            }
        }

        public override ICalibrationRequirement GetCalibrationRequirement (CalibrationRequirementType type)
		{
			// Maps the managed type to its proxy value, fetches the native requirement, and lets
			// the map's ToRequirement build the managed object from the type the native model
			// reports.
			return MappingTable<CalibrationRequirementTypeMap, CalibrationRequirementType, CalibrationRequirementTypeProxy>.Map.ToRequirement(calibrationProxy.getCalibrationRequirement(MappingTable<CalibrationRequirementTypeMap, CalibrationRequirementType, CalibrationRequirementTypeProxy>.Map.MapKeyToValue(type)));
		}

		public override void RunCalibrationBlocking (IEnumerable<ICalibrationParameter> parameters)
		{
			// The map converts the parameters to their native form before the blocking call.
			calibrationProxy.runCalibrationBlocking(MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map.MapCalibrationParameters (parameters));
		}

		public override void EndRunCalibration (IAsyncResult asyncResult)
		{
			// Completion is delegated entirely to AsyncHelper.EndMethod with the given result.
			AsyncHelper.EndMethod (asyncResult);
		}
	}
}
