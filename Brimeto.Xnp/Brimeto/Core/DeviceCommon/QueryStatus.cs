/*
 * Presence query results stored as ushort, with zero meaning None.
 */
namespace Brimeto.Core.DeviceCommon
{
    internal enum QueryStatus : ushort
    {
        None = 0,
        Present = 1,
        NotFound = 2
    }
}
