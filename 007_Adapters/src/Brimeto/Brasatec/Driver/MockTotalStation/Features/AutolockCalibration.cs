using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Calibration;
using Brimeto.Brasatec.Driver.MockBase;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Calibration;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Calibration;

namespace Brimeto.Brasatec.Driver.MockTotalStation.Features
{
    /// <summary>
    /// Simulated automatic-lock calibration with no parameters or requirements; a completed run
    /// always yields zero collimation error.
    /// </summary>
    public class AutolockCalibration : Interfaces.TotalStation.Calibration.AutolockCalibration
    {
        private readonly MockSensor _sensor;
        private readonly BrasatecCalibrationBase _calibrationBase;
        private readonly CalibrationRunner _calibrationRunner;

        /// <summary>
        /// Empty sequence, so callers find no parameter types to create.
        /// </summary>
        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            yield break;
        }

        public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
        {
            yield break;
        }

        /// <summary>
        /// Every requirement type is rejected, matching the empty list above.
        /// </summary>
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
            // Sensor errors are raised before any state changes, so a failing sensor leaves no
            // active calibration type set.
            _sensor.ThrowSensorErrors();

            // The active type stays set only while the steps run; it is reset to None before a
            // cancellation is thrown.
            _calibrationBase.ActiveCalibrationType = Type;
            // Fixed 500 ms delay to simulate instrument work before the steps start.
            MockSimulatorBase.WaitTimeOut(500);
            CalibrationState result = _calibrationRunner.RunSteps(parameters.ToArray());
            _calibrationBase.ActiveCalibrationType = CalibrationType.None;

            // Cancellation surfaces as an exception; any other state returns normally.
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
            // Both error components are reported as 0.
            yield return new CalibrationResultCollimationError(0, 0);
        }

        public override IEnumerable<ICalibrationStep> Steps
        {
            get { return _calibrationRunner.Steps; }
        }
    }
}
