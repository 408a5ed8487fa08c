/*
 * Task categories as uint; All is 0xFF, not the combination 3 of the other two.
 */
namespace Brimeto.Core.DeviceCommon
{
    internal enum TaskType : uint
    {
        Command = 1,
        Background = 2,
        All = 0xFF
    }
}
