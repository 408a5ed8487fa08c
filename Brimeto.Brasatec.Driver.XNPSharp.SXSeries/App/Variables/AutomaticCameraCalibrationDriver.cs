using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Calibration;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Calibration;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Calibration;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;
using Brimeto.Brasatec.Interfaces.Vision.Calibration;
using Brimeto.Brasatec.Interfaces.Vision.Camera;

namespace App.Variables
{
    /// <summary>
    /// Calibration class responsible for managing calibration steps and parameters responsible for instrument's automatic camera calibration. 
    /// </summary>
    internal class AutomaticCameraCalibrationDriver : AutomaticCameraCalibration
    {
        /// <summary>
        /// Instrument's driver.
        /// </summary>
        private readonly XnpCameraSensor driver;

        /// <summary>
        /// BRASATEC Calibration base class object. Needed for logging.
        /// </summary>
        private readonly BrasatecCalibrationBase calibrationBase;

        /// <summary>
        /// Keeps the sequence for the different calibration parameters needed to create a new calibration class.
        /// </summary>
        private readonly CalibrationRunner calibrationRunner;

        /// <summary>
        /// The set camera information.
        /// </summary>
        private CameraInformation cameraInformation;

        /// <summary>
        /// First angles measured during the calibration step.
        /// </summary>
        private Brimeto.Brasatec.SphericalAngles firstMeasuredAngles;

        /// <summary>
        /// Second angles measured during the calibration step.
        /// </summary>
        private Brimeto.Brasatec.SphericalAngles secondMeasuredAngles;

        /// <summary>
        /// Creates the automatic camera calibration.
        /// </summary>
        /// <param name="driver">Instrument's driver.</param>
        /// <param name="calibrationCamera">BRASATEC Calibration base class object. Needed for logging.</param>
        public AutomaticCameraCalibrationDriver(XnpCameraSensor driver, BrasatecCalibrationBase calibrationCamera)
            : base()
        {
            this.driver = driver;
            calibrationBase = calibrationCamera;
            Step1AimToTarget = new CalibrationStepManual(ManualAction.Backsight);
            Step4ApplyResults = new CalibrationStepAutomatic(AutomaticAction.ApplyCameraCalibration, ApplyCalibration);

            var measureStep = new CalibrationStepAutomatic(AutomaticAction.ExecuteCameraCalibration, MeasureCameraCalibration);
            // Lets the runner stop the measurement on the instrument when the calibration is
            // cancelled; the other steps get no cancel action.
            measureStep.SetCancelAction(driver.Instrument.CheckLinkState);
            Step2Measure = measureStep;
            Step3Result = new CalibrationStepResult(ResultFunction);

            // The runner executes the steps in this order: aim, measure, show results, apply.
            // Measuring before the result step is what fills the angle fields.
            calibrationRunner = new CalibrationRunner(OnCalibrationStepChanged, Step1AimToTarget, Step2Measure, Step3Result, Step4ApplyResults);
        }

        /// <summary>
        /// Measures the calibration angles with the selected camera.
        /// </summary>
        /// <param name="parameters">Calibration parameters</param>
        private void MeasureCameraCalibration(IEnumerable<ICalibrationParameter> parameters)
        {
            SetCameraInformation(parameters);
            // Both angle sets are stored in fields because the result and apply steps run later as
            // separate steps and read them from there.
            driver.Instrument.PointAtCamera(cameraInformation, out firstMeasuredAngles, out secondMeasuredAngles);
        }

        /// <summary>
        /// Calibration result step function.
        /// Computes the results of the automatic camera calibration.
        /// </summary>
        /// <param name="parameters">Calibration parameters</param>
        /// <returns>The results of camera calibration</returns>
        private IEnumerable<ICalibrationResult> ResultFunction(IEnumerable<ICalibrationParameter> parameters)
        {
            var zd = new double();
            var hz = new double();
            // The camera is read again from the parameters rather than kept from the measure step,
            // so this step depends on the caller passing the same camera information to every
            // step.
            SetCameraInformation(parameters);
            // Needs both angle sets from the measure step; if that step has not run, the stored
            // angles still hold their defaults or the values of an earlier run.
            driver.Instrument.QueryCameraWindow(cameraInformation, firstMeasuredAngles, secondMeasuredAngles, out zd, out hz);
            // Yielded lazily, so the instrument is only queried when the caller enumerates the
            // results.
            yield return new CalibrationResultCollimationError(zd, hz);
        }

        /// <summary>
        /// Validate and get the setup information.
        /// </summary>
        /// <param name="calibrationParameters">Calibration parameters to validated</param>
        private void SetCameraInformation(IEnumerable<ICalibrationParameter> calibrationParameters)
        {
            if (calibrationParameters == null)
            {
                throw new ArgumentNullException(nameof(calibrationParameters));
            }

            // Only the first camera-information parameter is used; any further ones of that type
            // are ignored. A missing one throws before the instrument is touched.
            CalibrationParameterCameraInformation cintPar = calibrationParameters.OfType<CalibrationParameterCameraInformation>().FirstOrDefault();
            if (cintPar == null)
            {
                throw new ArgumentNullException(nameof(cintPar.CameraInformation));
            }
            cameraInformation = cintPar.CameraInformation;
        }

        /// <summary>
        /// Applies the change of the automatic camera calibration
        /// </summary>
        /// <param name="parameters">The default automatic camera calibration</param>
        private void ApplyCalibration(IEnumerable<ICalibrationParameter> parameters)
        {
            SetCameraInformation(parameters);
            // Writes back the same two angle sets the result step used, so the applied values
            // match the results shown only when the camera information is unchanged between steps.
            driver.Instrument.SetCameraWindow(cameraInformation, firstMeasuredAngles, secondMeasuredAngles);
        }
        /// <summary>
        /// List all supported calibration parameter types for Camera calibration
        /// </summary>
        /// <returns>Enumerable of supported calibration parameter types</returns>
        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            yield return Brimeto.Brasatec.Interfaces.Vision.Calibration.CalibrationParameterTypeVision.CameraInformation;
        }

        /// <summary>
        /// List all supported calibration requirement types for Camera calibration
        /// </summary>
        /// <returns>Enumerable of supported calibration requirement types</returns>
        public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
        {
            // No requirement types are supported, which matches GetCalibrationRequirement always
            // throwing.
            yield break;
        }
        /// <summary>
        /// Gets calibration requirement for a calibrationType parameter for Camera calibration
        /// </summary>
        /// <param name="type">Calibration requirement type to get calibration requirement receivement for</param>
        /// <returns>Calibration requirement object instance</returns>
        /// <exception cref="System.NotSupportedException">Exception thrown because no calibration requirement type is supported</exception>
        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
        {
            throw new NotSupportedException("Calibration Requirement type is not supported");
        }

        /// <summary>
        /// Creates a new calibration parameter for Camera calibration
        /// </summary>
        /// <param name="type">Parameter type</param>
        /// <returns>New calibration parameter returned</returns>
        public override ICalibrationParameter CreateParameter(CalibrationParameterType type)
        {
            // Unsupported types are rejected with ArgumentException; a supported type without a
            // branch below gets NotSupportedException instead.
            if (!IsSupported(type))
                throw new ArgumentException("Parameter Type is not supported.", "type");
            if (type == CalibrationParameterTypeVision.CameraInformation)
            {
                // The measure camera is the default selection, and only these three cameras are
                // offered as choices.
                return new CalibrationParameterCameraInformation(CameraInformation.Measure,
                    new List<CameraInformation>
                    {
                        CameraInformation.Measure, CameraInformation.Overview,
                        CameraInformation.Tele
                    });
            }
            throw new NotSupportedException("Calibration parameter type is not supported");
        }

        /// <summary>
        /// Runs Camera calibration, blocking operation returns one done
        /// </summary>
        /// <param name="parameters">Camera Calibration parameters</param>
        public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
        {
            driver.CheckConnected();
            // Set before the tracking check so that the active type is visible for logging
            // throughout; the finally block resets it on every exit path, including the throws
            // below.
            calibrationBase.ActiveCalibrationType = Type;
            try
            {
                // The cast yields null for targets that are not advanced prism targets, and those
                // never block the calibration.
                var track = driver.GetInterfaceInternal<IBrasatecTargets>().GetTarget() as IPrismAdvancedTarget;
                // Calibration is refused while the instrument is tracking a prism.
                if (track != null && track.WorkingMode == WorkingMode.Autolock)
                    throw new WorkingModeException();

                // Parameters are copied to an array once so every step sees the same set, even if
                // the caller passed a lazy sequence.
                var state = calibrationRunner.RunSteps(parameters.ToArray());
                // A cancelled run surfaces as an exception rather than a quiet return, so callers
                // of the blocking call can tell it apart from completion.
                if (state == CalibrationState.Cancelled)
                    throw new Brimeto.Brasatec.OperationCanceledException("Operation has been canceled.");
            }
            finally
            {
                calibrationBase.ActiveCalibrationType = CalibrationType.None;
            }
        }

        /// <summary>
        /// Ends the process of Camera calibration.
        /// </summary>
        /// <param name="asyncResult">The AsyncResult object is returned by BeginRunCalibrate, which represents the status of an asynchronous operation.</param>
        public override void EndRunCalibration(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Returns the enumerable of the steps used in this calibration.
        /// </summary>
        public override IEnumerable<ICalibrationStep> Steps => calibrationRunner.Steps;
    }
}
