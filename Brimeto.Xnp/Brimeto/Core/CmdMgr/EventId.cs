/*
 * Command manager byte event identifiers for issue completion and command completion.
 */
namespace Brimeto.Core.CmdMgr
{
    internal enum EventId : byte
    {
        IssueComplete = 1,
        CommandCompleted = 2
    }
}
