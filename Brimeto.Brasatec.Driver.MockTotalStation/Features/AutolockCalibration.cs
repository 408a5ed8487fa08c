/*
 * Implements a mock autolock calibration as six steps driven by a CalibrationRunner. The steps are
 * a manual backsight aim, a simulated face-1 measurement, a face change, a second aim, a face-2
 * measurement and a result step. RunCalibrationBlocking checks for sensor errors and marks the
 * host's active calibration type. It then runs the steps with the given parameters and resets the
 * type to None. No parameter or requirement types are supported, and the result step yields a zero
 * collimation error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Calibration;
using Brimeto.Brasatec.Driver.MockBase;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Calibration;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.Driver.MockTotalStation.Features
{
    public class AutolockCalibration : Interfaces.TotalStation.Calibration.AutolockCalibration
    {
        private readonly MockSensor _sensor;
        private readonly BrasatecCalibrationBase _calibrationBase;
        private readonly CalibrationRunner _calibrationRunner;

        /// <summary>
        /// Creates the calibration steps: aim, measure on face 1, change face, aim, measure on
        /// face 2, and the results.
        /// </summary>
        /// <param name="sensor">The mock sensor.</param>
        /// <param name="calibrationBase">The host whose active calibration type is set while running.</param>
        public AutolockCalibration(MockSensor sensor, BrasatecCalibrationBase calibrationBase)
        {
            _sensor = sensor;
            _calibrationBase = calibrationBase;

            Step1AimToTarget = new CalibrationStepManual(ManualAction.Backsight);
            // Each measuring step asks the simulator for angles and distance, and the lambda's
            // parameter is ignored.
            Step2MeasureOnFace1 = new CalibrationStepAutomatic(AutomaticAction.Measure, p => _sensor.Simulator.Measure(new MeasurementSettings(MeasurementType.AnglesAndDistance)));
            Step3ChangeFace = new CalibrationStepAutomatic(AutomaticAction.ChangeFace, p => _sensor.Simulator.ChangeFace());
            Step4AimToTarget = new CalibrationStepManual(ManualAction.Backsight);
            Step5MeasureOnFace2 = new CalibrationStepAutomatic(AutomaticAction.Measure, p => _sensor.Simulator.Measure(new MeasurementSettings(MeasurementType.AnglesAndDistance)));
            Step6Results = new CalibrationStepResult(CalculateResultsImpl);

            // The runner gets the six steps in the listed order and a step-change callback, and
            // the Steps property reads them back from it.
            _calibrationRunner = new CalibrationRunner(OnCalibrationStepChanged, Step1AimToTarget, Step2MeasureOnFace1, Step3ChangeFace, Step4AimToTarget, Step5MeasureOnFace2, Step6Results);
        }

        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            // The sequence is empty, which matches CreateParameter throwing for every type.
            yield break;
        }

        public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
        {
            yield break;
        }

        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
        {
            throw new NotSupportedException("Calibration Requirement type is not supported");
        }

        public override ICalibrationParameter CreateParameter(CalibrationParameterType type)
        {
            throw new NotSupportedException("Calibration parameter type is not supported");
        }

        public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
        {
            // This check runs before the active type is set, so a sensor error raised here leaves
            // the host's type unchanged.
            _sensor.ThrowSensorErrors();

            _calibrationBase.ActiveCalibrationType = Type;
            MockSimulatorBase.WaitTimeOut(500);
            // The parameters are enumerated once here, and a null sequence makes ToArray throw
            // ArgumentNullException.
            CalibrationState result = _calibrationRunner.RunSteps(parameters.ToArray());
            _calibrationBase.ActiveCalibrationType = CalibrationType.None;

            // Only cancellation becomes an exception, and any other final state returns normally.
            if (result == CalibrationState.Canceled)
            {
                throw new OperationCanceledException("Operation has been canceled.");
            }
        }

        public override void EndRunCalibration(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        private IEnumerable<ICalibrationResult> CalculateResultsImpl(IEnumerable<ICalibrationParameter> parameters)
        {
            // The parameters are ignored, and both collimation error components are zero.
            yield return new CalibrationResultCollimationError(0, 0);
        }

        public override IEnumerable<ICalibrationStep> Steps
        {
            get { return _calibrationRunner.Steps; }
        }
    }
}
