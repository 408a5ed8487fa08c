/*
 * Controls a green high-power laser target: mode and distance are read and written on the device's
 * proxy, and the state can only be read. Two nested tables translate between the public
 * GreenHighPowerLaserMode and GreenHighPowerLaserState enums and their proxy counterparts, so
 * callers never handle proxy values. Each access fetches the proxy from ProxyObject again.
 */
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace AutolockCalibrationBridge
{
    internal class GreenHighPowerLaserTarget : TargetBase,
                                               IGreenHighPowerLaserTarget
    {
        protected internal GreenHighPowerLaserTarget(ITargetProxy target, TargetType targetType)
            : base(target, targetType)
        {
        }

        public GreenHighPowerLaserMode LaserMode
        {
            get
            {
                // Reading maps the proxy value to the public key. The setter below goes the other
                // way with MapKeyToValue, so setting Low sends GPLM_Low.
                return GreenHighPowerLaserModeMapping.Map.MapValueToKey(ITargetProxy.getGreenHighPowerLaserTarget(ProxyObject).getLaserMode());
            }
            set
            {
                ITargetProxy.getGreenHighPowerLaserTarget(ProxyObject).setLaserMode(GreenHighPowerLaserModeMapping.Map.MapKeyToValue(value));
            }
        }

        public double Distance
        {
            get
            {
                // Distance passes through unconverted in both directions.
                return ITargetProxy.getGreenHighPowerLaserTarget(ProxyObject).getDistance();
            }
            set
            {
                ITargetProxy.getGreenHighPowerLaserTarget(ProxyObject).setDistance(value);
            }
        }

        public GreenHighPowerLaserState State
        {
            get
            {
                // Reads the current state from the device each time and translates it through the
                // state table.
                return GreenHighPowerLaserStateMapping.Map.MapValueToKey(ITargetProxy.getGreenHighPowerLaserTarget(ProxyObject).getState());
            }
            private set
            { 
            }
        }

        /// <summary>
        /// Pairs each public mode with its proxy mode, one entry each for Off, Low and High.
        /// </summary>
        private class GreenHighPowerLaserModeMapping
            : MappingTable<GreenHighPowerLaserModeMapping, GreenHighPowerLaserMode, GreenHighPowerLaserModeProxy>
        {
            protected override void Fill()
            {
                Add(GreenHighPowerLaserMode.Off, GreenHighPowerLaserModeProxy.GPLM_Off);
                Add(GreenHighPowerLaserMode.Low, GreenHighPowerLaserModeProxy.GPLM_Low);
                Add(GreenHighPowerLaserMode.High, GreenHighPowerLaserModeProxy.GPLM_High);
            }
        }

        /// <summary>
        /// Pairs the four public states with proxy states. GPLS_OverheatShutdown pairs with
        /// OverheatPreventive, so reading that device state yields OverheatPreventive.
        /// </summary>
        private class GreenHighPowerLaserStateMapping
            : MappingTable<GreenHighPowerLaserStateMapping, GreenHighPowerLaserState, GreenHighPowerLaserStateProxy>
        {
            protected override void Fill()
            {
                Add(GreenHighPowerLaserState.Ok, GreenHighPowerLaserStateProxy.GPLS_Ok);
                Add(GreenHighPowerLaserState.OverheatPreventive, GreenHighPowerLaserStateProxy.GPLS_OverheatShutdown);
                Add(GreenHighPowerLaserState.Temperature, GreenHighPowerLaserStateProxy.GPLS_Temperature);
                Add(GreenHighPowerLaserState.Service, GreenHighPowerLaserStateProxy.GPLS_Service);
            }
        }
    }
}
