/*
 * Motion states: roving is 0, static is 1.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
  public enum MotionStateProxy
  {
    MS_Roving = 0,
    MS_Static = 1
  }
}
