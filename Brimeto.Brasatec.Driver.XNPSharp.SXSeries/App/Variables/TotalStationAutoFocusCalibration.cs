using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Calibration;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Calibration;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;
using Brimeto.Brasatec.Interfaces.Vision.Camera;

namespace App.Variables
{
  /// <summary>
  /// Auto focus calibration of the total station.
  /// </summary>
  internal class TotalStationAutoFocusCalibration : Brimeto.Brasatec.Interfaces.TotalStation.Calibration.AutoFocusCalibration
  {
    /// <summary>
    /// Holds the Xnp instrument
    /// </summary>
    private readonly XnpCameraSensor _xnpInstrument;

    /// <summary>
    /// Holds the brasatec calibration base
    /// </summary>
    private readonly global::Brimeto.Brasatec.DriverCommon.Interfaces.Calibration.BrasatecCalibrationBase _brasatecCalibrationBase;

    /// <summary>
    /// Holds the calibrationRunner
    /// </summary>
    private readonly CalibrationRunner _calibrationRunner;

    /// <summary>
    /// Holds the removable motor focus value
    /// </summary>
    private double _removableMotorFocusValue;

    /// <summary>
    /// Holds the motor focus value
    /// </summary>
    private double _motorFocusValue;
    
    /// <summary>
    /// Initializes a new instance of the <see cref="TotalStationAutoFocusCalibration" /> class.
    /// </summary>
    /// <param name="xnpInstrument">The xnp instrument.</param>
    /// <param name="brasatecCalibrationBase">The brasatec calibration base.</param>
    public TotalStationAutoFocusCalibration(XnpCameraSensor xnpInstrument, global::Brimeto.Brasatec.DriverCommon.Interfaces.Calibration.BrasatecCalibrationBase brasatecCalibrationBase)
    {
      _xnpInstrument = xnpInstrument;

      _brasatecCalibrationBase = brasatecCalibrationBase;

      var adjustFocusCalibrationStep = new CalibrationStepManual(ManualAction.FocusAdjustment);

      var step2MeasureOnFace1 = new CalibrationStepAutomatic(AutomaticAction.ChangeFace, ReadMotorFocusValue);

      var step3ChangeFace = new CalibrationStepAutomatic(AutomaticAction.None, ReadMotorFocusValueRemovableMotor);

      var step4AdjustFocus = new CalibrationStepManual(ManualAction.FocusAdjustment);

      var step5MeasureOnFace2 = new CalibrationStepAutomatic(AutomaticAction.ChangeFace, GetMotorFocusValueRemovableMotor);

      var step6Result = new CalibrationStepResult(CreateResults);

      var step7ApplyResults = new CalibrationStepAutomatic(AutomaticAction.ApplyCalibration, SetMotorFocusValue);

      Step1AdjustFocus = adjustFocusCalibrationStep;

      Step2MeasureOnFace1 = step2MeasureOnFace1;

      Step3ChangeFace = step3ChangeFace;

      Step4AdjustFocus = step4AdjustFocus;

      Step5MeasureOnFace2 = step5MeasureOnFace2;

      Step6Result = step6Result;

      Step7ApplyResults = step7ApplyResults;

      // The array order is the run order. Steps 2 and 5 fill the fields that steps 6 and 7 read,
      // so moving a step before the one that fills its field would use the value from an earlier
      // run, or 0.0 on the first run.
      _calibrationRunner = new CalibrationRunner(OnCalibrationStepChanged, new ICalibrationStep[] { Step1AdjustFocus, Step2MeasureOnFace1, Step3ChangeFace, Step4AdjustFocus, Step5MeasureOnFace2, Step6Result, Step7ApplyResults });
    }

    /// <summary>
    /// Gets the motor focus value.
    /// </summary>
    /// <param name="value">The current focus.</param>
    private void GetMotorFocusValue(out double value)
    {
      _xnpInstrument.Instrument.GetFocusDistance(out value);
    }

    /// <summary>
    /// Creates the results.
    /// </summary>
    private IEnumerable<ICalibrationResult> CreateResults(IEnumerable<ICalibrationParameter> arg)
    {
      // Reads both fields as they stand when the result step runs. Nothing here checks that the
      // measuring steps actually ran.
      yield return new CalibrationResultAutoFocusOffset(_removableMotorFocusValue, _motorFocusValue);
    }

    /// <summary>
    /// Sets the motor focus value.
    /// </summary>
    private void SetMotorFocusValue(IEnumerable<ICalibrationParameter> arg)
    {
      // Writes the same two values the result step showed, in the same argument order.
      _xnpInstrument.Instrument.SetFocusMotorData(_removableMotorFocusValue, _motorFocusValue);
    }

    /// <summary>
    /// Reads the motor focus value removable motor.
    /// </summary>
    private void GetMotorFocusValueRemovableMotor(IEnumerable<ICalibrationParameter> arg)
    {
      // Runs in the fifth step, after the removable motor was centered and the user focused again.
      // Its reading fills _motorFocusValue, the second argument of the result and of the write to
      // the instrument.
      GetMotorFocusValue(out _motorFocusValue);
    }

    /// <summary>
    /// Centers the removable motor.
    /// </summary>
    private void ReadMotorFocusValueRemovableMotor(IEnumerable<ICalibrationParameter> arg)
    {
      // Runs in the third step. It only centers the motor and reads nothing, so the second manual
      // focus starts from the centered position.
      _xnpInstrument.Instrument.CenterRemovableMotor();
    }

    /// <summary>
    /// Reads the motor focus value.
    /// </summary>
    private void ReadMotorFocusValue(IEnumerable<ICalibrationParameter> parameters)
    {
      // Runs in the second step, after the first manual focus. Its reading goes into
      // _removableMotorFocusValue, which CreateResults and SetMotorFocusValue later pass as their
      // first argument.
      GetMotorFocusValue(out _removableMotorFocusValue);
    }

    /// <summary>
    /// List all supported calibration parameter
    /// </summary>
    public override IEnumerable<Brimeto.Brasatec.Interfaces.Calibration.CalibrationParameterType> ListSupportedParameterTypes()
    {
      // No parameter types are listed, which matches CreateParameter always throwing.
      yield break;
    }

    /// <summary>
    /// Returns the right calibration parameter
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public override ICalibrationParameter CreateParameter(Brimeto.Brasatec.Interfaces.Calibration.CalibrationParameterType type)
    {
      throw new System.NotSupportedException("Calibration Parameter type is not supported");
    }

    /// <summary>
    /// List all supported calibration requirement
    /// </summary>
    public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
    {
      yield break;
    }

    /// <summary>
    /// Returns the right calibration requirement
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
    {
      throw new System.NotSupportedException("Calibration Requirement type is not supported");    
    }

    /// <summary>
    /// Executes a blocking calibration run.
    /// </summary>
    /// <param name="parameters">A collection of calibration parameters needed.</param>
    public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
    {
      var instrument = _xnpInstrument;

      // Checked before ActiveCalibrationType is set, so a failed check leaves the active type
      // untouched and needs no reset.
      instrument.CheckConnected();

      _brasatecCalibrationBase.ActiveCalibrationType = Type;

      try
      {
        var firstCamera =
          _xnpInstrument.GetInterfaceInternal<Brimeto.Brasatec.Interfaces.Vision.IBrasatecVision>().GetCamera(CameraInformation.Default);
        var focus = firstCamera.GetFeature<ICameraFeatureFocus>(CameraFeatureType.Focus);
        // With predefined focus mode the run is refused before any step runs. If the camera has no
        // focus feature, the run goes ahead.
        if (focus != null && focus.FocusMode == Brimeto.Brasatec.Interfaces.Vision.Focus.FocusMode.Predefined)
        {
          throw new WorkingModeException();
        }

        // Runs the steps with a snapshot of the parameters. A null collection throws here, and the
        // finally block still resets the active type.
        if (_calibrationRunner.RunSteps(parameters.ToArray()) == Brimeto.Brasatec.Interfaces.Calibration.CalibrationState.Canceled)
        {
          // Turns a canceled run into an exception. Callers never see a normal return after
          // cancel.
          throw new Brimeto.Brasatec.OperationCanceledException("Operation has been canceled.");
        }
      }
      finally
      {
        // Always resets to None, whether the steps finished, were canceled or threw, so no
        // calibration type stays marked active after the run.
        _brasatecCalibrationBase.ActiveCalibrationType = Brimeto.Brasatec.Interfaces.Calibration.CalibrationType.None;
      }
    }

    /// <summary>
    /// Ends an asynchronous calibration by ending the methods execution and making sure no async resources are open anymore.
    /// </summary>
    /// <param name="asyncResult">The iasyncresult between begin and end.</param>
    public override void EndRunCalibration(System.IAsyncResult asyncResult)
    {
      AsyncHelper.EndMethod(asyncResult);
    }

    /// <summary>
    /// Returns the steps of this calibration.
    /// </summary>
    public override IEnumerable<Brimeto.Brasatec.Interfaces.Calibration.ICalibrationStep> Steps
    {
      get { return _calibrationRunner.Steps; }
    }
  }
}
