/*
 * Thrown when the current working mode forbids an operation; it carries a fixed message.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    public class WorkingModeException : TargetNotSupportedException
    {
        public WorkingModeException() : base("Operation is not allowed in current working mode.")
        {
        }
    }
}
