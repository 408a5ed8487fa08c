/*
 * Positioning parameter types: motion state and position rate.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
  public enum PositioningParameterTypeProxy
  {
    PPT_MotionState = 0,
    PPT_PositionRate = 1
  }
}
