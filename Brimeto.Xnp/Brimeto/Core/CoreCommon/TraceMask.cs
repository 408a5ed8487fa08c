/*
 * Test trace mask bits zero and one, with values 1 and 2.
 */
namespace Brimeto.Core.CoreCommon
{
    internal enum TraceMask : uint
    {
        TestTraceMaskBit0 = 0x00000001,
        TestTraceMaskBit1 = 0x00000002
    }
}
