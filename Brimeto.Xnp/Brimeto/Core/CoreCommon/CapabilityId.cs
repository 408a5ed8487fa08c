/*
 * Numeric capability identifiers that an instrument can report, stored as ushort. The blocks fall
 * inside the bands of CapabilityRanges: device from 1, hardware from 1000, function from 5000,
 * main from 7016 to 7099, options from 10000 to 10010 and internal from 50000. The band that holds
 * a value therefore gives its kind. BrasatecWifiConfiguration passes MainWifiAp to
 * instrument.Supports to choose its Wi-Fi encryption defaults.
 */
namespace Brimeto.Core.CoreCommon
{
    internal enum CapabilityId : ushort
    {
        //// Device (Dev)
        DevTestDevice                            = 1,

        //// Hardware (Hw)
        HwSimulated                              = 1031,

        //// Function (Func)
        FuncFwUpdateMaster                       = 5024,
        FuncFwUpdaterDevice                      = 5025,
        FuncSession                              = 5027,
        FuncMaintenanceService                   = 5028,
        FuncOperationalSummary                   = 5030,
        FuncSimulated                            = 5031,
        FuncAllMountedDevices                    = 5032,
        FuncRtc                                  = 5061,
        FuncWiFi                                 = 5062,
        FuncLongRangeRadio                       = 5063,
        FuncOneWireCache                         = 5064,
        /// <summary>
        /// Values 5996 to 5999 lie in the band from FuncCoreStart (5900) up to FunctionEnd (5999),
        /// while 5024 to 5064 lie below FuncCoreStart.
        /// </summary>
        FuncWifiInfraAp                          = 5996,
        FuncOneWireBus                           = 5997,
        FuncHeatInWorkingRange                   = 5998,
        FuncHeatNormal                           = 5999,
        /// <summary>
        /// Values 6000 and 6001 fall in the abstract band (AbstractStart 6000 to AbstractCoreEnd
        /// 6050), not the function band, despite the Func prefix.
        /// </summary>
        FuncAbstractSummerySupervisor            = 6000,
        FuncAbstractVariableAreaSupervisor       = 6001,

        //// Main (Main)
        MainOperationalSummary                   = 7016,
        MainWiFi                                 = 7017,
        MainLongRangeRadio                       = 7018,
        MainSystemVerified                       = 7019,
        /// <summary>
        /// When Supports reports this capability, CreateWifiParameter defaults encryption to WEP
        /// and GetWifiSettings reports WEP; otherwise both use None.
        /// </summary>
        MainWifiAp                               = 7099,

        //// Service Option (Opts)
        OptServiceDefault                        = 10000,
        OptWiFi                                  = 10001,
        OptLongRangeRadio                        = 10002,
        OptBluetooth                             = 10003,
        OptCoreReserv4                           = 10004,
        OptCoreReserv5                           = 10005,
        OptCoreReserv6                           = 10006,
        OptCoreReserv7                           = 10007,
        OptCoreReserv8                           = 10008,
        OptCoreReserv9                           = 10009,
        OptCoreReserv10                          = 10010,

        //// Internal (Iternal)
        InterStandbyStateSupported               = 50000,
        InterUpdateStateSupported                = 50001,
        InterPrepareStateChangeSupported         = 50002,
        InterServiceLog                          = 50003,
        InterContainsOneWireCache                = 50004,
        InterAllowUserRegistration               = 50005,
        InterHeatInWorkingRange                  = 50006,
        InterHeatNormal                          = 50007,
    }
}
