/*
 * Start and end bounds for each capability band, with core sub-bounds inside several bands; even
 * InternalsEnd (50999) fits the ushort backing of CapabilityId, though this enum is uint.
 */
namespace Brimeto.Core.CoreCommon
{
    internal enum CapabilityRanges : uint
    {
        DeviceStart = 1,
        DeviceEnd = 999,

        HardwareStart = 1000,
        HardwareEnd = 2999,

        FunctionStart = 5000,
        FuncCoreStart = 5900,
        FunctionEnd = 5999,

        AbstractStart = 6000,
        AbstractCoreEnd = 6050,
        AbstractEnd = 6999,

        MainStart = 7000,
        MainCoreStart = 7016,
        MainCoreEnd = 7099,
        MainEnd = 7999,

        OptionsStart = 10000,
        OptionsCoreEnd = 10010,
        OptionsEnd = 10200,

        InternalsStart = 50000,
        InternalsCoreEnd = 50100,
        InternalsEnd = 50999
    }
}
