/*
 * Client bounce modes as uint values: Single is 1, Continuous 2.
 */
namespace Brimeto.Core.DeviceCommon
{
    internal enum BounceMode : uint
    {
        Single = 1,
        Continuous = 2
    }
}
