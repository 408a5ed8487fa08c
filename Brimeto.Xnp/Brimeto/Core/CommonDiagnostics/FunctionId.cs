/*
 * Byte function identifiers 1 to 4 for the common diagnostics interface.
 */
namespace Brimeto.Core.CommonDiagnostics
{
    internal enum FunctionId : byte
    {
        GetTemperatures = 1,
        GetAdValues = 2,
        GetSysInfo = 3,
        SimCapabilityError = 4
    }
}
