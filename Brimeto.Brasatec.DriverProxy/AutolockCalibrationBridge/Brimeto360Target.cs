/*
 * Exposes the check-ID mode of a 360 target by translating between the public
 * Brimeto360CheckIdMode enum and the proxy enum through a private mapping table. Every read, write
 * and list call goes to the 360 view that ITargetProxy.getBrimeto360Target gives for the held
 * proxy, and nothing is cached here. Other target settings come from the PrismIdTarget base.
 */
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace AutolockCalibrationBridge
{
    internal class Brimeto360Target : PrismIdTarget, IBrimeto360Target
    {
        protected internal Brimeto360Target(ITargetProxy proxyObject, TargetType targetType)
            : base(proxyObject, targetType)
        { }

        public Brimeto360CheckIdMode CheckIdMode
        {
            get { return CheckIdModeMap.Map.MapValueToKey(ITargetProxy.getBrimeto360Target(ProxyObject).getCheckIdMode()); }
            set { ITargetProxy.getBrimeto360Target(ProxyObject).setCheckIdMode(CheckIdModeMap.Map.MapKeyToValue(value)); }
        }

        /// <summary>
        /// Holds three pairs linking each public mode to its proxy value. Both the property and the
        /// list method translate through this table, so a new mode needs an entry here first.
        /// </summary>
        private class CheckIdModeMap : MappingTable<CheckIdModeMap, Brimeto360CheckIdMode, Brimeto360CheckIdModeProxy>
        {
            protected override void Fill()
            {
                Add(Brimeto360CheckIdMode.Search, Brimeto360CheckIdModeProxy.TCID_Search);
                Add(Brimeto360CheckIdMode.SearchAndMeasure, Brimeto360CheckIdModeProxy.TCID_SearchAndMeasure);
                Add(Brimeto360CheckIdMode.Always, Brimeto360CheckIdModeProxy.TCID_Always);
            }
        }

        public IEnumerable<Brimeto360CheckIdMode> ListSupportedCheckIdModes()
        {
            var result = ITargetProxy.getBrimeto360Target(ProxyObject).listSupportedCheckIdModes();
            // The proxy list is fetched at once, but Select is lazy, so each value is mapped to
            // the public enum only as the caller enumerates.
            return result.Select(t => CheckIdModeMap.Map.MapValueToKey(t));
        }
    }
}
