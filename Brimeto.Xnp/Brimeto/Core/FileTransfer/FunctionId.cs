/*
 * File transfer function identifiers; declaration order differs from value order, and values 2 to
 * 7 and 11 are unassigned.
 */
namespace Brimeto.Core.FileTransfer
{
    internal enum FunctionId : byte
    {
        WriteFile = 9,
        ReadFile = 10,
        MoveFile = 12,
        DeleteFile = 13,
        CreateFolder = 14,
        MoveFolder = 15,
        DeleteFolder = 16,
        ListFolders = 17,
        ListFiles = 18,
        CopyFolder = 8,
        CopyFile = 1,
        ValidateFile = 19,
        FileSize = 20,
    }
}
