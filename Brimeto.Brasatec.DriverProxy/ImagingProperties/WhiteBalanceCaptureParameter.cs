/*
 * Exposes a white-balance capture setting backed by a driver proxy object. Each member obtains the
 * white-balance view of the held proxy through
 * ICaptureParameterProxy.getCaptureParameterWhiteBalance and passes the work to it. It keeps no
 * copy of the current mode. The nested mapping table converts between public WhiteBalanceType
 * values and proxy values in both directions, so callers only ever handle the public enumeration.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;

namespace ImagingProperties
{
    class WhiteBalanceCaptureParameter : ICaptureParameterWhiteBalance, IProxyObjectHolder<ICaptureParameterProxy>
    {
        private readonly ICaptureParameterProxy proxyObject;

        public WhiteBalanceCaptureParameter(ICaptureParameterProxy proxyObject)
        {
            this.proxyObject = proxyObject;
        }

        public CaptureParameterType Type
        {
            get { return CaptureParameterType.WhiteBalance; }
        }

        public IEnumerable<WhiteBalanceType> ListSupportedWhiteBalanceTypes()
        {
            // The iterator defers this call until enumeration begins. The proxy list is read again
            // on every enumeration, and each entry is converted back to a public value.
            WhiteBalanceTypeVector proxyVector = ICaptureParameterProxy.getCaptureParameterWhiteBalance(this.ProxyObject).listSupportedWhiteBalanceTypes();

            foreach (WhiteBalanceTypeProxy currentWhiteBalanceType in proxyVector)
            {
                yield return WhiteBalanceTypeMapping.Map.MapValueToKey(currentWhiteBalanceType);
            }
        }

        public bool IsSupported(WhiteBalanceType whiteBalanceType)
        {
            // The mode is converted before the call, so the proxy checks its own value.
            return ICaptureParameterProxy.getCaptureParameterWhiteBalance(this.ProxyObject).isSupported(WhiteBalanceTypeMapping.Map.MapKeyToValue(whiteBalanceType));
        }

        public WhiteBalanceType WhiteBalanceType
        {
            get 
            {
                var generalProxy = ICaptureParameterProxy.getCaptureParameterWhiteBalance(ProxyObject);

                // The mode is read from the proxy on every access, so the getter reflects its
                // current setting.
                return WhiteBalanceTypeMapping.Map.MapValueToKey(generalProxy.getWhiteBalanceType());
            }
            set
            {
                var generalProxy = ICaptureParameterProxy.getCaptureParameterWhiteBalance(ProxyObject);

                // The chosen mode is converted to its proxy value and written straight through; a
                // later get reads it back from the proxy.
                generalProxy.setWhiteBalanceType(WhiteBalanceTypeMapping.Map.MapKeyToValue(value));
            }
        }

        public ICaptureParameterProxy ProxyObject
        {
            get { return proxyObject; }
        }
        public void UpdateFromProxy()
        {
        }       
        
        private class WhiteBalanceTypeMapping : MappingTable<WhiteBalanceTypeMapping, WhiteBalanceType, WhiteBalanceTypeProxy>
        {
            /// <summary>
            /// These pairs back every conversion in this class, so a white-balance mode added to
            /// either enumeration needs a matching entry here.
            /// </summary>
            protected override void Fill()
            {
                base.Add(WhiteBalanceType.Automatic, WhiteBalanceTypeProxy.WBT_Automatic);
                base.Add(WhiteBalanceType.AutomaticSimple, WhiteBalanceTypeProxy.WBT_AutomaticSimple);
                base.Add(WhiteBalanceType.Daylight, WhiteBalanceTypeProxy.WBT_Daylight);
                base.Add(WhiteBalanceType.Cloudy, WhiteBalanceTypeProxy.WBT_Cloudy);
                base.Add(WhiteBalanceType.Fluorescent, WhiteBalanceTypeProxy.WBT_Fluorescent);
                base.Add(WhiteBalanceType.Neon, WhiteBalanceTypeProxy.WBT_Neon);
            }
        }
    }
}
