/*
 * Exposes a capture-parameter proxy through the frame-rate-maximum interface. Every member asks
 * the static ICaptureParameterProxy.getCaptureParameterFrameRateMaximum for the proxy's frame-rate
 * view on each call. It then converts between FrameRate and FrameRateProxy values through the
 * nested five-pair map. Only the proxy reference is stored, so reads always reflect the proxy's
 * current state and UpdateFromProxy has nothing to refresh.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Video;

#endregion

namespace ImagingProperties
{
    /// <summary>
    ///     Implements ICaptureParameterFrameRateMaximum proxy object.
    /// </summary>
    internal class FrameRateMaximumParameter : ICaptureParameterFrameRateMaximum, IVideoCaptureParameter, ICaptureParameter, IProxyObjectHolder<ICaptureParameterProxy>
    {
        #region Constructor

        /// <summary>
        ///     Initializes a new instance of the FrameRateMaximumParameter class.
        /// </summary>
        /// <param name="proxy">Holds the ICaptureParameterProxy object.</param>
        public FrameRateMaximumParameter(ICaptureParameterProxy proxy)
        {
            // The proxy is kept as given and is never replaced afterwards, because the setter is
            // private and only this constructor uses it.
            ProxyObject = proxy;
        }        

        #endregion

        #region Public Properties

        /// <see cref="ICaptureParameter.Type"/>
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.FrameRateMaximum; }
        }

        #endregion

        #region ICaptureParameterFrameRateMaximum Implementation

        /// <see cref="ICaptureParameterFrameRateMaximum.ListSupportedFrameRates"/>
        public IEnumerable<FrameRate> ListSupportedFrameRates()
        {
            // Because this is an iterator, the proxy is queried only when the result is
            // enumerated, and again on every enumeration.
            foreach (var frameRateProxy in ICaptureParameterProxy.getCaptureParameterFrameRateMaximum(ProxyObject).listSupportedFrameRates())
            {
                yield return FrameRateMap.Map.MapValueToKey(frameRateProxy);
            }
        }

        /// <see cref="ICaptureParameterFrameRateMaximum.IsSupported"/>
        public bool IsSupported(FrameRate frameRate)
        {
            // The caller's FrameRate is turned into its proxy counterpart first, so only values
            // paired in FrameRateMap can be passed through.
            return ICaptureParameterProxy.getCaptureParameterFrameRateMaximum(ProxyObject).isSupported(FrameRateMap.Map.MapKeyToValue(frameRate));
        }

        /// <see cref="ICaptureParameterFrameRateMaximum.FrameRateMaximum"/>
        public FrameRate FrameRateMaximum 
        {
            // Nothing is cached, so each read goes to the proxy and maps its answer back, for
            // example FR_Fps15 becomes Fps15.
            get { return FrameRateMap.Map.MapValueToKey(ICaptureParameterProxy.getCaptureParameterFrameRateMaximum(ProxyObject).getFrameRateMaximum()); }
            // Writes go straight to the proxy after mapping, for example Fps25 is sent as
            // FR_Fps25.
            set { ICaptureParameterProxy.getCaptureParameterFrameRateMaximum(ProxyObject).setFrameRateMaximum(FrameRateMap.Map.MapKeyToValue(value)); }
        }
        
        #endregion

        #region IProxyObjectHolder<ICaptureParameterProxy> Members

        /// <see cref="IProxyObjectHolder&lt;ICaptureParameterProxy&gt;.ProxyObject"/>
        public ICaptureParameterProxy ProxyObject { get; private set; }

        /// <see cref="IProxyObjectHolder&lt;ICaptureParameterProxy&gt;.UpdateFromProxy"/>
        public void UpdateFromProxy()
        {
        }

        #endregion

        /// <summary>
        /// The map names itself as its first type argument, which gives FrameRateMap.Map, the
        /// accessor used by the members above.
        /// </summary>
        private class FrameRateMap : MappingTable<FrameRateMap, FrameRate, FrameRateProxy>
        {
            /// <summary>
            /// These pairs are the only values the map can translate in either direction.
            /// </summary>
            protected override void Fill()
            {
                Add(FrameRate.Fps05, FrameRateProxy.FR_Fps05);
                Add(FrameRate.Fps10, FrameRateProxy.FR_Fps10);
                Add(FrameRate.Fps15, FrameRateProxy.FR_Fps15);
                Add(FrameRate.Fps20, FrameRateProxy.FR_Fps20);
                Add(FrameRate.Fps25, FrameRateProxy.FR_Fps25);
            }
        }
    }
}
