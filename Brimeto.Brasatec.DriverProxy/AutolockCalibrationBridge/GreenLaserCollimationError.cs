using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentErrors;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

namespace AutolockCalibrationBridge
{
  /// <summary>
  /// Builds the high-power green laser collimation error from the horizontal and vertical angles of
  /// the matching instrument error proxy view. The view is looked up separately for each angle
  /// inside the base constructor call, so no instance field is needed before the base runs.
  /// </summary>
  internal class GreenLaserCollimationError : GreenHighPowerLaserCollimationError
  {
    public GreenLaserCollimationError(IInstrumentErrorProxy instrumentErrorProxy)
      : base(GreenLaserCollimationError.getGreenHighPowerLaserCollimationError(instrumentErrorProxy).getHorizontalAngle(), GreenLaserCollimationError.getGreenHighPowerLaserCollimationError(instrumentErrorProxy).getVerticalAngle())
    {
    }

    private static IGreenHighPowerLaserCollimationErrorProxy getGreenHighPowerLaserCollimationError(IInstrumentErrorProxy instrumentErrorProxy)
    {
      return IInstrumentErrorProxy.getGreenHighPowerLaserCollimationError(instrumentErrorProxy);
    }
  }
}
