/*
 * One-wire cache function identifiers: clearing is 1, reading is 2.
 */
namespace Brimeto.Core.OneWireManagement
{
    internal enum FunctionId : byte
    {
        ClearOneWireCache = 1,
        ReadOneWireCache = 2
    }
}
