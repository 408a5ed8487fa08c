/*
 * Serial interface events for incoming (101) and outgoing (102) data.
 */
namespace Brimeto.Core.Serial
{
    internal enum EventId : byte
    {
        DataIn = 101,
        DataOut = 102
    }
}
