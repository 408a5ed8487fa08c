/*
 * Declares three byte-backed enums, each holding only a single zero-valued member.
 */
namespace Brimeto.Core.XnpInternal
{
    internal enum DevicePowerState : byte
    {
        None = 0
    }

    internal enum SyncStatus : byte
    {
        Off = 0
    }

    internal enum SyncMode : byte
    {
        Off = 0
    }
}
