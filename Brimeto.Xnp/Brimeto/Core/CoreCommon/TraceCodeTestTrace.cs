/*
 * Test trace codes with values 5, 0x0A and 0x64 (decimal 100).
 */
namespace Brimeto.Core.CoreCommon
{
    internal enum TraceCodeTestTrace : uint
    {
        DeviceCommonTu32 = 0x00000005,
        DeviceCommonTestTStringA = 0x0000000A,
        DeviceCommonTestTBool = 0x00000064
    }
}
