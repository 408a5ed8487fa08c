/*
 * Battery interface event identifiers; PowerChanged, value 1, is the only event.
 */
namespace Brimeto.Core.Battery
{
    internal enum EventId : byte
    {
        PowerChanged = 1
    }
}
