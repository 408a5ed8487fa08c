/*
 * Mirrors a GNSS positioning rate setting onto a proxy object. At construction, the supported
 * rates and the current rate are read from the proxy. Setting Rate pushes the new value back to
 * it. A nested three-entry table translates between the local PositionRate values and the proxy's
 * PositionRateProxy values in both directions.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.Interfaces.Gnss;
namespace App.ElectronicBubble {
    internal class ProxiedPositioningParameterRate : PositioningParameterRate, IProxyObjectHolder<IPositioningParameterProxy> {
        IPositioningParameterProxy proxyObject;
        /// <summary>
        /// Lazily maps each proxy rate to its local key through the table's reverse lookup.
        /// </summary>
        static IEnumerable<PositionRate> ListSupportedRates(IPositioningParameterRateProxy rateProxy) {
            PositioningRateVector supportedRates = rateProxy.listSupportedPositionRates();
            foreach (PositionRateProxy rate in supportedRates) {
                yield return MappingTable<ProxiedPositioningParameterRate.PositionRateMap, PositionRate, PositionRateProxy>.Map.MapValueToKey(rate);
            }
        }
        /// <summary>
        /// The base constructor runs before ProxyObject is assigned, so the rate proxy is fetched
        /// from the argument directly; ToArray forces the enumeration here.
        /// </summary>
        public ProxiedPositioningParameterRate(IPositioningParameterProxy proxy) : base((from rate in ListSupportedRates(IPositioningParameterProxy.getPositioningParameterRate(proxy)) select (rate)).ToArray()) {
            ProxyObject = proxy;
            // Must follow the ProxyObject assignment, because RateProxy reads that property.
            UpdateFromProxy();
        }
        public override PositionRate Rate {
            get {
                return base.Rate;
            }
            set {
                // Stores the value locally first, then sends its mapped proxy value.
                base.Rate=value;
                this.RateProxy.setRate(MappingTable<ProxiedPositioningParameterRate.PositionRateMap, PositionRate, PositionRateProxy>.Map.MapKeyToValue(value));
            }
        }
        IPositioningParameterRateProxy RateProxy {
            get {
                return IPositioningParameterProxy.getPositioningParameterRate(ProxyObject);
            }
        }
        public IPositioningParameterProxy ProxyObject {
            get {
                return proxyObject;
            }
            private set {
                proxyObject=value;
            }
        }
        public void UpdateFromProxy() {
            // Assigns base.Rate rather than Rate so that reading from the proxy does not write the
            // value back to it.
            base.Rate = MappingTable<ProxiedPositioningParameterRate.PositionRateMap, PositionRate, PositionRateProxy>.Map.MapValueToKey(this.RateProxy.getRate());
        }
        class PositionRateMap : MappingTable<ProxiedPositioningParameterRate.PositionRateMap, PositionRate, PositionRateProxy> {
            protected override void Fill() {
                Add(PositionRate.PositionRateFiveHz, PositionRateProxy.PositionRate_FiveHz);
                Add(PositionRate.PositionRateOneHz, PositionRateProxy.PositionRate_OneHz);
                Add(PositionRate.PositionRateTenHz, PositionRateProxy.PositionRate_TenHz);
            }
        }
    }
}
