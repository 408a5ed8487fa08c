/*
 * Command query states: None is zero, then Completed, InProgress, Closed, Failed.
 */
namespace Brimeto.Core.CmdMgr
{
    internal enum QueryStatus : uint
    {
        None = 0,
        Completed = 1,
        InProgress = 2,
        Closed = 3,
        Failed = 4
    }
}
