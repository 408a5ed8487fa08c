/*
 * XNP stack trace mask values, each a distinct single bit: 1, 2, 16.
 */
namespace Brimeto.Core.CoreCommon
{
    internal enum TraceMaskXnpStack : uint
    {
        LowLevelErrorMask = 0x00000001,
        LogicalErrorMask = 0x00000002,
        Debug = 0x00000010
    }
}
