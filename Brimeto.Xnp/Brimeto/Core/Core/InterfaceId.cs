/*
 * Byte identifiers of the protocol interfaces, from XnpInternal at 1 to Supervisor at 255; the
 * values are not contiguous, so a byte not listed here has no named interface.
 */
namespace Brimeto.Core.Core
{
    internal enum InterfaceId : byte
    {
        XnpInternal = 1,
        DeviceCommon = 2,
        FileTransfer = 16,
        Serial = 23,
        OneWireManagement = 24,
        Variables = 25,
        CommonDiagnostics = 32,
        Battery = 96,
        SupervisorManagement = 248,
        BurstTest = 250,
        CmdMgr = 251,
        InstrumentConnect = 252,
        WirelessNetworking = 253,
        SupervisorDiagnostic = 254,
        Supervisor = 255
    }
}
