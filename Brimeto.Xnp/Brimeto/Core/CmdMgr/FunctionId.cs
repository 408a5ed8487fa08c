/*
 * Command manager function identifiers for opening, closing and querying commands.
 */
namespace Brimeto.Core.CmdMgr
{
    internal enum FunctionId : byte
    {
        OpenCommand = 1,
        CloseCommand = 2,
        QueryCommand = 3
    }
}
