/*
 * Turns the result vector of a calibration step proxy into interface result objects. For each
 * entry the proxy's result type is compared with three known kinds, the entry is cast with the
 * matching proxy helper, and its angle values are copied into a new result object. Entries of any
 * other type produce no output, and the sequence is built lazily as the caller enumerates it.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.Calibration;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Calibration;

namespace AutolockCalibrationBridge
{
    internal class StepResultMapper : CalibrationStepResult
    {
        /// <summary>
        /// Both arguments go unchanged to the CalibrationStepResult base constructor.
        /// </summary>
        public StepResultMapper(ProxySensor proxySensor, ICalibrationStepProxy calibrationStepProxy)
            : base(proxySensor, calibrationStepProxy)
        {
        }

        /// <summary>
        /// Lazy iteration means the vector is read only while the caller enumerates, and again on
        /// each new enumeration.
        /// </summary>
        protected override IEnumerable<ICalibrationResult> MapResults(ICalibrationResultVector calibrationResults)
        {
            foreach (var calibrationResult in calibrationResults)
            {
                // The three checks are separate ifs, but an entry has one type, so it yields at
                // most one result; a vector of a collimation entry followed by an unlisted type
                // yields exactly one result.
                if (calibrationResult.getCalibrationResultType() == CalibrationResultTypeProxy.COLLIMATION_ERROR)
                {
                    // getCollimationError is called once for each angle, so the horizontal and
                    // vertical values come from two separate calls.
                    var result = ICalibrationResultCollimationErrorProxy.getCalibrationResultCollimationError(calibrationResult);

                    yield return new CalibrationResultCollimationError(
                        result.getCollimationError().getHorizontalAngle(),
                        result.getCollimationError().getVerticalAngle());
                }

                // The result type is fetched from the proxy again for this comparison rather than
                // reused.
                if (calibrationResult.getCalibrationResultType() ==
                    CalibrationResultTypeProxy.TRUNNION_AXIS_ERROR)
                {
                    var result = ICalibrationResultTrunnionAxisErrorProxy.getCalibrationResultTrunnionAxisError(
                        calibrationResult);

                    // A trunnion axis entry carries a single angle, unlike the two-angle
                    // collimation kinds.
                    yield return new CalibrationResultTrunnionAxisError(
                        result.getTrunnionAxisError().getAngle());
                }

                if (calibrationResult.getCalibrationResultType() ==
                    CalibrationResultTypeProxy.GREEN_HIGH_POWER_LASER_COLLIMATION_ERROR)
                {
                    // Cast with the green high power laser helper, then horizontal and vertical
                    // angles are copied as for plain collimation.
                    var result = ICalibrationResultGHPLCollimationErrorProxy.getCalibrationResultGHPLCollimationError(
                        calibrationResult);

                    yield return
                        new CalibrationResultGreenHighPowerLaserCollimationError(
                            result.getGHPLCollimationError().getHorizontalAngle(),
                            result.getGHPLCollimationError().getVerticalAngle());
                }
            }
        }
    }
}
