/*
 * Builds four calibrations on one XnpCameraSensor and passes this service to each as its second
 * constructor argument. The base class gets them through Calibrations in a fixed order.
 * ApplyStepStates then settles the unfinished steps of the camera and autolock calibrations, and a
 * separate flag for each decides whether those steps are cancelled or marked completed.
 */
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverCommon.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.Vision.Calibration;

namespace App.Variables
{
  /// <summary>
  /// Groups the four calibrations built on one instrument and applies feature flags to the step
  /// states of two of them.
  /// </summary>
  internal class CalibrationService : BrasatecCalibrationBase
  {
    private readonly CameraCalibration _cameraCalibration;
    private readonly AutolockCalibrator _atrCalibration;
    private readonly AutomaticCameraCalibrationDriver _automaticCameraCalibration;
    private readonly TotalStationAutoFocusCalibration _autoFocusCalibration;

    public CalibrationService( XnpCameraSensor instrument )
    {
      // All four calibrations receive the same instrument object and the same service instance.
      this._cameraCalibration = new CameraCalibrator( instrument, this );
      this._atrCalibration = new AutolockCalibrator( instrument, this );
      this._autoFocusCalibration = new TotalStationAutoFocusCalibration( instrument, this );
      this._automaticCameraCalibration = new AutomaticCameraCalibrationDriver( instrument, this );
    }

    /// <summary>
    /// Yields the calibrations in a fixed order: camera, autolock, autofocus, automatic camera.
    /// </summary>
    protected override IEnumerable< CalibrationContainer> Calibrations
    {
      get
      {
        yield return ( CalibrationContainer ) this._cameraCalibration;
        yield return ( CalibrationContainer ) this._atrCalibration;
        yield return ( CalibrationContainer ) this._autoFocusCalibration;
        yield return ( CalibrationContainer ) this._automaticCameraCalibration;
      }
    }

    internal void ApplyStepStates( FeatureFlags flags )
    {
      // Steps already in one of these three states are left untouched, and only steps in any other
      // state are changed below.
      CalibrationState[] calibrationStateArray = new CalibrationState[ 3 ]
      {
        CalibrationState.Completed,
        CalibrationState.Cancelled,
        CalibrationState.Idle
      };
      foreach ( ICalibrationStep calibrationStep in this._cameraCalibration.Steps )
      {
        if ( !( ( IEnumerable< CalibrationState > ) calibrationStateArray ).Contains< CalibrationState >( calibrationStep.State ) )
        {
          // FlagJ governs the camera steps. When it is set, an unfinished step is cancelled. When
          // it is clear, the step's state is overwritten with Completed through InjectState, so a
          // step in any other state ends as Completed without being cancelled.
          if ( flags.FlagJ )
            calibrationStep.Cancel();
          else
            ( ( CalibrationStep ) calibrationStep ).InjectState( CalibrationState.Completed );
        }
      }
      // The autolock steps follow the same rule but are keyed on FlagK, so one set of flags can
      // settle the two calibrations differently.
      foreach ( ICalibrationStep calibrationStep in this._atrCalibration.Steps )
      {
        if ( !( ( IEnumerable< CalibrationState > ) calibrationStateArray ).Contains< CalibrationState >( calibrationStep.State ) )
        {
          if ( flags.FlagK )
            calibrationStep.Cancel();
          else
            ( ( CalibrationStep ) calibrationStep ).InjectState( CalibrationState.Completed );
        }
      }
    }
  }
}
