/*
 * Log activity states; Active is 0, Inactive 1.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
  public enum LogActivityStateProxy
  {
    LogActivityState_Active = 0,
    LogActivityState_Inactive = 1
  }
}
