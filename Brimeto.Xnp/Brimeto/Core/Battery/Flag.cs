using System;

namespace Brimeto.Core.Battery
{
    [Flags]
    internal enum Flag : uint
    {
        /// <summary>
        /// Bit flags that can be combined.
        /// </summary>
        High = 0x01,
        Low = 0x02,
        Critical = 0x04,
        Charging = 0x08,

        SystemHeatWarm = 0x1000,
        SystemHeatCritical = 0x2000,

        NoBattery = 0x80,
        /// <summary>
        /// 0xFF overlaps the bits High to Charging and NoBattery, so testing for it with HasFlag
        /// matches several combinations.
        /// </summary>
        UnknownBatteryFlag = 0xFF,

        /// <summary>
        /// The power-off reasons use the high bits 16 to 18.
        /// </summary>
        ButtonPowerOff = 0x00010000,
        SoftwarePowerOff = 0x00020000,
        HardwarePowerOff = 0x00040000,
    }
}
