/*
 * Keeps an NMEA output configuration in the inherited OutputSettings fields and mirrors it to an
 * INmeaOutputSettingsProxy object. The configuration is the device port plus one output rate per
 * sentence type. Each overridden setter stores the new value in the base first, then converts it
 * through a mapping table and passes it to the matching proxy setter. Reading goes the other way:
 * UpdateFromProxy copies every value from the proxy into the base fields. The proxy must be
 * assigned before UpdateFromProxy runs, and the constructor keeps that order.
 */
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Core;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.NMEA;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.Interfaces.Gnss.NMEAOutput;

namespace App.ElectronicBubble
{
    class ProxyNmeaOutputSettings : OutputSettings, IProxyObjectHolder<INmeaOutputSettingsProxy>
    {
        #region Private class

        /// <summary>
        /// Pairs each local OutputRate with its proxy counterpart, fourteen pairs from Off to
        /// TenMinutes. The setters use MapKeyToValue to convert toward the proxy, and
        /// UpdateFromProxy uses MapValueToKey to convert back.
        /// </summary>
        class OutputRateMap : MappingTable<OutputRateMap, OutputRate, OutputRateProxy>
        {
            protected override void Fill()
            {
                Add(OutputRate.Off, OutputRateProxy.OutputRate_Off);
                Add(OutputRate.TwentyHz, OutputRateProxy.OutputRate_TwentyHz);
                Add(OutputRate.TenHz, OutputRateProxy.OutputRate_TenHz);
                Add(OutputRate.FiveHz, OutputRateProxy.OutputRate_FiveHz);
                Add(OutputRate.TwoHz, OutputRateProxy.OutputRate_TwoHz);
                Add(OutputRate.OneHz, OutputRateProxy.OutputRate_OneHz);
                Add(OutputRate.TwoSeconds, OutputRateProxy.OutputRate_TwoSeconds);
                Add(OutputRate.FiveSeconds, OutputRateProxy.OutputRate_FiveSeconds);
                Add(OutputRate.TenSeconds, OutputRateProxy.OutputRate_TenSeconds);
                Add(OutputRate.FifteenSeconds, OutputRateProxy.OutputRate_FifteenSeconds);
                Add(OutputRate.ThirtySeconds, OutputRateProxy.OutputRate_ThirtySeconds);
                Add(OutputRate.SixtySeconds, OutputRateProxy.OutputRate_SixtySeconds);
                Add(OutputRate.FiveMinutes, OutputRateProxy.OutputRate_FiveMinutes);
                Add(OutputRate.TenMinutes, OutputRateProxy.OutputRate_TenMinutes);
            }
        }

        #endregion

        /// <summary>
        /// Assigned only through the private ProxyObject setter, which only the constructor calls.
        /// Every overridden setter and UpdateFromProxy dereference it.
        /// </summary>
        private INmeaOutputSettingsProxy _proxyObjectReference = null;
        
        /// <summary>
        /// The base constructor runs before ProxyObject is assigned, so the initial device port is
        /// read from the proxyObject argument directly.
        /// </summary>
        public ProxyNmeaOutputSettings(INmeaOutputSettingsProxy proxyObject) : base(MappingTable<NmeaOutputSensor.NmeaDevicePortMap, NmeaDevicePort, NmeaDevicePortProxy>.Map.MapValueToKey(proxyObject.getDevicePort()))
        {
            // Must come before UpdateFromProxy, which reads every value through ProxyObject.
            ProxyObject = proxyObject;
            // UpdateFromProxy is virtual, so this call dispatches to the most derived override.
            // For SerialNmeaOutputSettings that override runs here and runs again from its own
            // constructor.
            UpdateFromProxy();
        }

        public INmeaOutputSettingsProxy ProxyObject
        {
            get { return _proxyObjectReference; }
            private set { _proxyObjectReference = value; }
        }

        #region Override property
        /// <summary>
        /// The getter returns only the local copy and never queries the proxy. The setter stores
        /// the port locally, then sends it to the proxy after mapping it through NmeaDevicePortMap.
        /// </summary>
        public override NmeaDevicePort DevicePort
        {
            get { return base.DevicePort; }
            set
            {
                base.DevicePort = value;
                ProxyObject.setDevicePort(MappingTable<NmeaOutputSensor.NmeaDevicePortMap, NmeaDevicePort, NmeaDevicePortProxy>.Map.MapKeyToValue(value));
            }
        }

        /// <summary>
        /// Example: assigning OutputRate.TenHz stores TenHz in the base, then calls
        /// setGGAOutputRate with OutputRateProxy.OutputRate_TenHz. The other rate properties below
        /// follow the same pattern for their own sentence.
        /// </summary>
        public override OutputRate GGAOutputRate
        {
            get { return base.GGAOutputRate; }
            set
            {
                base.GGAOutputRate = value;
                ProxyObject.setGGAOutputRate(OutputRateMap.Map.MapKeyToValue(value));
            }
        }

        public override OutputRate GSTOutputRate
        {
            get { return base.GSTOutputRate; }
            set
            {
                base.GSTOutputRate = value;
                ProxyObject.setGSTOutputRate(OutputRateMap.Map.MapKeyToValue(value));
            }
        }

        public override OutputRate GSVOutputRate
        {
            get { return base.GSVOutputRate; }
            set
            {
                base.GSVOutputRate = value;
                ProxyObject.setGSVOutputRate(OutputRateMap.Map.MapKeyToValue(value));
            }
        }

        public override OutputRate RMCOutputRate
        {
            get { return base.RMCOutputRate; }
            set
            {
                base.RMCOutputRate = value;
                ProxyObject.setRMCOutputRate(OutputRateMap.Map.MapKeyToValue(value));
            }
        }

        public override OutputRate GGKOutputRate
        {
            get { return base.GGKOutputRate; }
            set
            {
                base.GGKOutputRate = value;
                ProxyObject.setGGKOutputRate(OutputRateMap.Map.MapKeyToValue(value));
            }
        }

        public override OutputRate VTGOutputRate
        {
            get { return base.VTGOutputRate; }
            set
            {
                base.VTGOutputRate = value;
                ProxyObject.setVTGOutputRate(OutputRateMap.Map.MapKeyToValue(value));
            }
        }

        public override OutputRate ZDAOutputRate
        {
            get { return base.ZDAOutputRate; }
            set
            {
                base.ZDAOutputRate = value;
                ProxyObject.setZDAOutputRate(OutputRateMap.Map.MapKeyToValue(value));
            }
        }

        public override OutputRate GLLOutputRate
        {
            get { return base.GLLOutputRate; }
            set
            {
                base.GLLOutputRate = value;
                ProxyObject.setGLLOutputRate(OutputRateMap.Map.MapKeyToValue(value));
            }
        }		
		
		public override OutputRate GNSOutputRate
        {
            get { return base.GNSOutputRate; }
            set
            {
                base.GNSOutputRate = value;
                ProxyObject.setGNSOutputRate(OutputRateMap.Map.MapKeyToValue(value));
            }
        }
		
		public override OutputRate GSAOutputRate
        {
            get { return base.GSAOutputRate; }
            set
            {
                base.GSAOutputRate = value;
                ProxyObject.setGSAOutputRate(OutputRateMap.Map.MapKeyToValue(value));
            }
        }
		
        #endregion

        /// <summary>
        /// Refreshes the local copy from the proxy's current values. It writes the base properties
        /// directly rather than this class's overrides, because those setters would send each value
        /// straight back to the proxy.
        /// </summary>
        public virtual void UpdateFromProxy()
        {
            base.DevicePort = MappingTable<NmeaOutputSensor.NmeaDevicePortMap, NmeaDevicePort, NmeaDevicePortProxy>.Map.MapValueToKey(ProxyObject.getDevicePort());
            base.GGAOutputRate = OutputRateMap.Map.MapValueToKey(ProxyObject.getGGAOutputRate());
            base.GSTOutputRate = OutputRateMap.Map.MapValueToKey(ProxyObject.getGSTOutputRate());
            base.GSVOutputRate = OutputRateMap.Map.MapValueToKey(ProxyObject.getGSVOutputRate());
            base.RMCOutputRate = OutputRateMap.Map.MapValueToKey(ProxyObject.getRMCOutputRate());
            base.GGKOutputRate = OutputRateMap.Map.MapValueToKey(ProxyObject.getGGKOutputRate());
            base.VTGOutputRate = OutputRateMap.Map.MapValueToKey(ProxyObject.getVTGOutputRate());
            base.ZDAOutputRate = OutputRateMap.Map.MapValueToKey(ProxyObject.getZDAOutputRate());
            base.GLLOutputRate = OutputRateMap.Map.MapValueToKey(ProxyObject.getGLLOutputRate());
            base.GNSOutputRate = OutputRateMap.Map.MapValueToKey(ProxyObject.getGNSOutputRate());
            base.GSAOutputRate = OutputRateMap.Map.MapValueToKey(ProxyObject.getGSAOutputRate());
        }    
    }
}
