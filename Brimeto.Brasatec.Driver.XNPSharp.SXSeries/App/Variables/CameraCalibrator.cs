using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Calibration;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Calibration;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Calibration;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.Vision.Calibration;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;


namespace App.Variables
{
    /// <summary>
    /// Provides ability for camera calibration.
    /// </summary>
    internal class CameraCalibrator : CameraCalibration
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CameraCalibrator"/> class.
        /// </summary>
        /// <param name="device">The instrument to calibrate.</param>
        /// <param name="calibration">The calibration to bind.</param>
        public CameraCalibrator(XnpCameraSensor device, BrasatecCalibrationBase calibration)
        {
            _device = device;
            _calibration = calibration;

            Step1AimToTarget =
                new CalibrationStepManual(ManualAction.SkipIfPossible);

            // Both measuring steps share MesureAngle and differ only in which pair of fields they
            // fill.
            CalibrationStepAutomatic measureOnFace1 =
                new CalibrationStepAutomatic(AutomaticAction.Measure, MeasureCallback);
            // Only the two measuring steps get a cancel action, which routes cancellation to the
            // instrument's CancelOperation.
            measureOnFace1.SetCancelAction(_device.Instrument.CancelOperation);
            Step2MeasureOnFace1 = measureOnFace1;

            Step3ChangeFace =
                new CalibrationStepAutomatic(AutomaticAction.ChangeFace, ChangeFaceCallback);

            Step4AimToTarget =
                new CalibrationStepManual(ManualAction.SkipIfPossible);

            CalibrationStepAutomatic measureOnFace2 =
                new CalibrationStepAutomatic(AutomaticAction.Measure, MeasureCallback2);
            measureOnFace2.SetCancelAction(_device.Instrument.CancelOperation);
            Step5MeasureOnFace2 = measureOnFace2;

            Step6Result =
                new CalibrationStepResult(StepResultCallback);

            Step7ApplyResults =
                new CalibrationStepAutomatic(
                    AutomaticAction.Process, ApplyResultsCallback);

            // The order given here is the order the runner executes. Face 1 must be measured
            // before the face change and face 2 after it, for the range checks to pass.
            _calibrationRunner = new CalibrationRunner(
                OnCalibrationStepChanged,
                Step1AimToTarget,
                Step2MeasureOnFace1,
                Step3ChangeFace,
                Step4AimToTarget,
                Step5MeasureOnFace2,
                Step6Result,
                Step7ApplyResults);
        }

        #endregion

        /// <summary>
        /// Measures the currently aimed direction and distance.
        /// </summary>
        private void MesureAngle(out SphericalAngles angle, out double distance)
        {
            // The out values are assigned before each throw, so the fields still receive the empty
            // angle and a zero distance when a measurement fails.
            angle = SphericalAngles.Empty;

            // Perform an EDM measurement
            IObservationContainer observations =
                _device.Instrument.Measure(
                false, 0, 0);

            // An angle observation is required first. A result that lacks either an angle or a
            // distance fails the whole step with the observation container attached.
            if (!observations.HasObservation<IAngleObservation>())
            {
                throw new InvalidMeasurementException(observations, false, false, false);
            }

            angle = observations.GetObservation<IAngleObservation>().Angles;

            // Return the distance from the measurement
            distance = 0;

            if (!observations.HasObservation<IDistanceObservation>())
            {
                throw new InvalidMeasurementException(observations, false, false, false);
            }

            IDistanceObservation d = observations.GetObservation<IDistanceObservation>();
            // The slope distance is stored, and only the ratio of the two face distances is used
            // later.
            distance = d.SlopeDistance;
        }

        /// <summary>
        /// Gets the results for the calibrate.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <returns>The results for the calibrate.</returns>
        private IEnumerable<ICalibrationResult> StepResultCallback(
            IEnumerable<ICalibrationParameter> parameters)
        {
            // This method is an iterator, so this check and the collimation calculation run only
            // when the caller enumerates the results, not when the method is called.
            CheckParameters(parameters);

            {
                double collimationError;
                double indexError;
                // Uses _cameraInformation and the ordered angles set by CheckParameters just
                // above, so it must stay after that call.
                _device.Instrument.QueryCameraWindow(
                    _cameraInformation, _fa1, _fa2, out collimationError, out indexError);

                yield return new CalibrationResultCollimationError(
                    collimationError, indexError);
            }
        }

        /// <summary>
        /// Check the parameters.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        private void CheckParameters(IEnumerable<ICalibrationParameter> parameters)
        {
            CalibrationParameterCameraInformation parameterCameraInformation =
                parameters.
                OfType<CalibrationParameterCameraInformation>().
                FirstOrDefault();

            if (parameterCameraInformation == null)
            {
                // The camera information parameter is required. Any further parameters of this
                // type after the first are ignored.
                throw new ArgumentNullException("CameraInformation");
            }

            // Stored before the distance checks, so the camera choice is kept even when a later
            // check throws.
            _cameraInformation =
                parameterCameraInformation.CameraInformation;

            // Guards the ratio below against division by zero. Only face 2's distance is checked,
            // because it is the divisor.
            if (_fd2 < double.Epsilon)
            {
                throw new ArgumentNullException(
                    "Distance measurement in Face 2 is invalid.");
            }
            else if (Math.Abs(1.0 - (_fd1 / _fd2)) > 0.05)
            {
                throw new CalibrationException(
                        "Distance in Face 1 and Face 2 differ to much! Maximum is 5%");
            }

            // Orders the pair so that _fa1 holds the smaller vertical angle, whichever face was
            // actually measured first. The swap is written back to the fields, so a second call
            // finds them already ordered and leaves them unchanged.
            if (_fa2.VerticalAngle < _fa1.VerticalAngle)
            {
                SphericalAngles fa1 = _fa1;
                _fa1 = _fa2;
                _fa2 = fa1;
            }
            // After ordering, the first angle must lie in [0, π] and the second in [π, 2π]. A
            // vertical angle of exactly π satisfies both ranges.
            if (!(_fa1.VerticalAngle >= 0 &&
                _fa1.VerticalAngle <= Math.PI))
            {
                throw new CalibrationException(
                    "Measurements are not taken in " +
                    "Face 1 and Face 2.");
            }

            if (!(_fa2.VerticalAngle >= Math.PI &&
                _fa2.VerticalAngle <= Math.PI * 2))
            {
                throw new CalibrationException(
                    "Measurements are not taken in " +
                    "Face 1 and Face 2.");
            }
        }

        /// <summary>
        /// Apply the results of the calibration steps.
        /// </summary>
        private void ApplyResultsCallback(IEnumerable<ICalibrationParameter> parameters)
        {
            // Checks again here so the camera comes from the parameters passed to this step. This
            // also makes the step throw if the stored measurements no longer pass.
            this.CheckParameters(parameters);
            
            _device.Instrument.SetCameraWindow(
                _cameraInformation,
                _fa1,
                _fa2
                );

        }

        /// <summary>
        /// Calls back for measurement calibration.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        private void MeasureCallback(IEnumerable<ICalibrationParameter> parameters)
        {
            MesureAngle(out _fa1, out _fd1);
        }
        private void MeasureCallback2(IEnumerable<ICalibrationParameter> parameters)
        {
            MesureAngle(out _fa2, out _fd2);
        }


        /// <summary>
        /// Goes to change face.
        /// </summary>
        private void ChangeFaceCallback(IEnumerable<ICalibrationParameter> parameters)
        {
            _device.Instrument.Reset();
        }

        /// <summary>
        /// Lists the supported parameter types.
        /// </summary>
        /// <returns>The supported parameter types.</returns>
        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            yield return
                CalibrationParameterTypeVision.CameraInformation;
        }

        /// <summary>
        /// Lists the supported calibration requirement types.
        /// </summary>
        /// <returns>The supported calibration requirement types.</returns>
        public override IEnumerable<CalibrationRequirementType>
            ListSupportedCalibrationRequirementTypes()
        {

            yield break;
        }

        /// <summary>
        /// Gets the calibration requirement.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>The calibration requirement or null if not supported.</returns>
        public override ICalibrationRequirement GetCalibrationRequirement(
            CalibrationRequirementType type)
        {
            throw new NotSupportedException(
                "Calibration Requirement type is not supported");
        }

        /// <summary>
        /// Creates the parameter.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>The parameter.</returns>
        /// <exception cref="ArgumentException">
        /// Parameter Type is not supported.;type
        /// </exception>
        /// <exception cref="NotSupportedException">
        /// Calibration parameter type is not supported
        /// </exception>
        public override ICalibrationParameter CreateParameter(
            CalibrationParameterType type)
        {
            // Unsupported types are rejected with an ArgumentException before the type-specific
            // branch is reached.
            if (!IsSupported(type))
            {
                throw new ArgumentException(
                    "Parameter Type is not supported.",
                    "type");
            }

            // The overview camera is offered as the default, with the overview, plummet and tele
            // cameras as the choices.
            if (type == CalibrationParameterTypeVision.CameraInformation)
            {
                return new CalibrationParameterCameraInformation(
                    CameraInformation.Overview,
                    new List<CameraInformation>(new[] {
                        CameraInformation.Overview,
                        CameraInformation.Plummet,
                        CameraInformation.Tele}));
            }

            throw new NotSupportedException(
                "Calibration parameter type is not supported");
        }

        /// <summary>
        /// Runs the calibration.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
        {
            _device.CheckConnected();

            // The active type is set only for the duration of the run. The finally block clears it
            // on success, cancel or exception.
            _calibration.ActiveCalibrationType = Type;
            try
            {
                IPrismAdvancedTarget prism =
                    _device.GetInterfaceInternal<IBrasatecTargets>().
                    GetTarget() as IPrismAdvancedTarget;
                if (prism != null)
                {
                    // A prism target in Autolock working mode is rejected before any step runs. Other
                    // targets, or a missing target, pass through.
                    if (prism.WorkingMode == WorkingMode.Autolock)
                    {
                        throw new WorkingModeException();
                    }
                }

                // The parameters are copied to an array once, so every step sees the same
                // sequence. A canceled run is reported as an exception rather than a return value.
                if (_calibrationRunner.RunSteps(parameters.ToArray()) ==
                    CalibrationState.Canceled)
                {
                    throw new Brimeto.Brasatec.OperationCanceledException(
                        "Operation has been canceled.");
                }
            }
            finally
            {
                _calibration.ActiveCalibrationType = CalibrationType.None;
            }
        }

        /// <summary>
        /// Ends run calibration.
        /// </summary>
        /// <param name="asyncResult">The async result.</param>
        public override void EndRunCalibration(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Gets the steps.
        /// </summary>
        public override IEnumerable<ICalibrationStep> Steps
        {
            get { return _calibrationRunner.Steps; }
        }

        #region Fields

        /// <summary>
        /// Hold the instrument to communicate with.
        /// </summary>
        private readonly XnpCameraSensor _device;
        /// <summary>
        /// The calibration.
        /// </summary>
        private readonly BrasatecCalibrationBase _calibration;
        /// <summary>
        /// The instance of the calibration runner.
        /// </summary>
        private readonly CalibrationRunner _calibrationRunner;

        /// <summary>
        /// These hold the face 1 and face 2 angles and slope distances written by the measure
        /// callbacks. They stay zero or empty until the matching step runs.
        /// </summary>
        private SphericalAngles _fa1;
        private SphericalAngles _fa2;
        private double _fd1;
        private double _fd2;
        /// <summary>
        /// Set only by CheckParameters and read by the result and apply steps.
        /// </summary>
        private CameraInformation _cameraInformation;

        #endregion

    }
}
