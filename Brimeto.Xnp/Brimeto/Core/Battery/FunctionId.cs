/*
 * Battery interface function identifiers; BatteryStatus, value 1, is the only one.
 */
namespace Brimeto.Core.Battery
{
    internal enum FunctionId : byte
    {
        BatteryStatus = 1
    }
}
