/*
 * Battery AC power-source states, with 0xFF marking an unknown state.
 */
namespace Brimeto.Core.Battery
{
    internal enum Ac : uint
    {
        Offline = 0x00,
        Online = 0x01,
        BackupPower = 0x02,

        UnknownAcPower = 0xFF
    }
}
