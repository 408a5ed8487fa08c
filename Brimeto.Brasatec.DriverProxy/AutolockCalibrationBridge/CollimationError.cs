/*
 * Builds a collimation error by reading the horizontal and vertical angles from the collimation
 * view of an instrument error proxy. The view is fetched twice, once for each angle, because both
 * calls sit in the base constructor argument list.
 */
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentErrors;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

namespace AutolockCalibrationBridge
{
  internal class CollimationError : CollimationErrorBase
  {
    public CollimationError(IInstrumentErrorProxy instrumentErrorProxy)
      : base(CollimationError.getCollimationError(instrumentErrorProxy).getHorizontalAngle(), CollimationError.getCollimationError(instrumentErrorProxy).getVerticalAngle())
    {
    }

    private static ICollimationErrorProxy getCollimationError(IInstrumentErrorProxy instrumentErrorProxy)
    {
      return IInstrumentErrorProxy.getICollimationError(instrumentErrorProxy);
    }
  }
}
