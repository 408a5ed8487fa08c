/*
 * Runs an automatic autolock collimation calibration on the instrument. RunCalibrationBlocking
 * checks the connection, marks this calibration as active on the shared calibration base and
 * requires the current target to be an advanced prism target in Autolock mode before handing the
 * three steps to the runner. The second step reads status info into a field and throws on bad
 * states or on incomplete or invalid results. The third step and the Finished branch both read the
 * two Info values from that same field, so the steps must run in order. The active calibration
 * type is reset to None in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Calibration;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Calibration;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace App.Variables
{
    class AutolockCalibrator : AutolockCalibrationAutomatic
    {
        private readonly XnpCameraSensor _sxInstrument;
        private readonly BrasatecCalibrationBase _calibractionGeoBase;

        private readonly CalibrationRunner _runner;

        /// <summary>
        /// Set by HandleAimingTargetEvents and read afterwards by CalculateParameters and by the
        /// Finished branch of RunCalibrationBlocking.
        /// </summary>
        private TrackerCollimationErrorCalcComplete _calibrationResults;

        public AutolockCalibrator(XnpCameraSensor instrument, BrasatecCalibrationBase calibrationBase)
        {
            _sxInstrument = instrument;
            _calibractionGeoBase = calibrationBase;

            // Init steps
            var aimStep = new CalibrationStepAutomatic(
                AutomaticAction.Cancel,
                HandleAimingTargetEvents);
            // Cancelling this step calls the instrument's own Cancel.
            aimStep.SetCancelAction(_sxInstrument.Instrument.Cancel);

            Step1AimToTarget = new CalibrationStepAutomatic(
                AutomaticAction.Automatic,
                parameters => { });

            Step2AutlockCalibration = aimStep;

            // The result step turns the values captured by the earlier status read into the
            // calibration result.
            Step3Results = new CalibrationStepResult(CalculateParameters);

            // Init calibration runner
            _runner = new CalibrationRunner(OnCalibrationStepChanged, new ICalibrationStep[] { Step1AimToTarget, Step2AutlockCalibration, Step3Results });

        }

        // Special handling for the aim target step
        private void HandleAimingTargetEvents(IEnumerable<ICalibrationParameter> parameters)
        {
            // Only the first IgnoreWarning parameter counts; if none is passed, ignore stays false
            // and the completeness and validity check below is enforced.
            var ignoreWarning = parameters.OfType<ICalibrationParameterIgnoreWarning>()
                                                  .FirstOrDefault();
            bool ignore = false;
            if (ignoreWarning != null)
            {
                ignore = ignoreWarning.Ignore;
            }

            // The status is overwritten on every run of this step, so the result step sees the
            // most recent read.
            _calibrationResults = _sxInstrument.Instrument.ReadStatusInfo();

            bool hasTarget = false;

            // States a, b and e pass through. Only b and e count as
            // having a target, which is reported if the position is rejected.
            switch (_calibrationResults.State)
            {
                case TargetMeasureState.a:
                    break;

                case TargetMeasureState.b:
                    hasTarget = true;
                    break;

                case TargetMeasureState.c:
                    throw new NoTargetException("No Target");

                case TargetMeasureState.d:
                    throw new TargetLostException("Target lost");

                case TargetMeasureState.e:
                    hasTarget = true;
                    break;

                case TargetMeasureState.f:
                    throw new NoTargetException("No distance could be retrieved");

                default:
                    throw new CalibrationException("Unknown measurestate during calibration");
            }

            if (ignore == false) // if the warnings are not to be ignored
            {
                // Throws when either flag is false. For example, IsComplete true and IsValid false
                // gives an exception flagged not-incomplete and invalid. A Sequence of 250000 is
                // passed as 2.5 after the division.
                if (!((bool)_calibrationResults.IsComplete && (bool)_calibrationResults.IsValid))
                    throw new InvalidCalibrationPositionException((double)_calibrationResults.Distance, ((uint)_calibrationResults.Sequence / 100000.0),
                    !(bool)_calibrationResults.IsComplete, !(bool)_calibrationResults.IsValid, false, false, hasTarget);
            } // if the warnings are not to be ignored
        } // private void HandleAimingTargetEvents

        /// <summary>
        /// As an iterator, this reads _calibrationResults only when the result is enumerated, not
        /// when the method is called.
        /// </summary>
        private IEnumerable<ICalibrationResult> CalculateParameters(IEnumerable<ICalibrationParameter> parameters)
        {
            yield return new CalibrationResultCollimationError((double)_calibrationResults.Info.First, (double)_calibrationResults.Info.Second);
        }

        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            yield return CalibrationParameterType.IgnoreWarning;
        }

        public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
        {
            yield break;
        }

        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
        {
            throw new NotSupportedException("Calibration Requirement type is not supported");
        }

        /// <summary>
        /// Create a calibration parameter of the specified type.
        /// </summary>
        /// <param name="type">A type of parameter</param>
        /// <returns>A calibration parameter of the specified type.</returns>
        public override ICalibrationParameter CreateParameter( CalibrationParameterType type)
        {
            // Types that IsSupported refuses raise ArgumentException. Of the rest, only
            // IgnoreWarning yields a parameter and anything else raises NotSupportedException.
            if (!IsSupported(type))
                throw new ArgumentException("Parameter Type is not supported.", "type");

            if (type == CalibrationParameterType.IgnoreWarning)
            {
                // Defaults to false, so warnings are raised unless the caller flips the flag.
                return new CalibrationParameterIgnoreWarning(false);
            }

            throw new NotSupportedException("Calibration parameter type is not supported");
        } // public override ICalibrationParameter CreateParameter( CalibrationParameterType type)

        public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
        {
            _sxInstrument.CheckConnected();
            // Set before the try, so the finally below clears it however the run ends after this
            // point.
            _calibractionGeoBase.ActiveCalibrationType = Type;
            try
            {
                // The as-cast yields null for targets that are not advanced prism targets, and
                // those fall through to TargetNotSupportedException.
                var target = _sxInstrument.GetInterfaceInternal<IBrasatecTargets>().GetTarget() as IPrismAdvancedTarget;

                // check target working mode: need prism with Autolock
                if (target != null)
                {
                    if (target.WorkingMode != WorkingMode.Autolock)
	                {
		                throw new WorkingModeException();
	                }
                }
                else
                {
                    throw new TargetNotSupportedException("Autolock calibration is only allowed in prism Autolock mode.");
                }

                // Parameters are copied to an array before being passed to the runner.
                var runResult = _runner.RunSteps( parameters.ToArray());
                // Only Cancelled throws and only Finished writes values back. Any other state
                // returns without either.
                if (runResult == CalibrationState.Cancelled)
                {
                    throw new Brimeto.Brasatec.OperationCanceledException("Operation has been canceled.");
                }
                else if (runResult == CalibrationState.Finished)
                {   // calibration was successful
                    // Writes the two Info values captured by the aiming step back to the
                    // instrument as a D64Twin.
                    _sxInstrument.Instrument.SetOperatingMode(
                        new D64Twin(_calibrationResults.Info.First, _calibrationResults.Info.Second));
                } // calibration was successful
            }
            finally // even if an exception is thrown
            {
                _calibractionGeoBase.ActiveCalibrationType = CalibrationType.None;
            }
        }

        public override void EndRunCalibration(IAsyncResult asyncResult)
        {
            // Completion of an asynchronous run is delegated to AsyncHelper, which finishes the
            // call started for this IAsyncResult.
            AsyncHelper.EndMethod(asyncResult);
        }

        public override IEnumerable<ICalibrationStep> Steps
        {
            get
            {
                // Returns the steps held by the runner, which are the three steps built in the
                // constructor in run order.
                return _runner.Steps;
            }
        }

    }
}
