using Brimeto.Core.Battery;
using Brimeto.Brasatec.Interfaces.Power;

namespace Brimeto.Brasatec.Driver.XNPCommon.Implementation
{
    internal sealed partial class BrasatecPower
    {
        /// <summary>
        /// Battery level state from the battery flags: Charging and High count as OK; any other
        /// combination (no battery, unknown flag) is Unknown.
        /// </summary>
        private static BatteryState GetBatteryState(Flag batteryFlag)
        {
            switch (batteryFlag)
            {
                case Flag.High:
                case Flag.Charging:
                    return BatteryState.OK;
                case Flag.Low:
                    return BatteryState.Low;
                case Flag.Critical:
                    return BatteryState.Critical;
                default:
                    return BatteryState.Unknown;
            }
        }
    }
}
