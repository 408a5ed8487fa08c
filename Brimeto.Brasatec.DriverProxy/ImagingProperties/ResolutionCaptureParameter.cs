/*
 * Exposes a video-resolution capture setting backed by a driver proxy object. Every member fetches
 * the resolution view of the held proxy through
 * ICaptureParameterProxy.getCaptureParameterVideoResolution and passes the work to it. Nothing is
 * cached here, so each read or write reaches the proxy. Values cross the boundary through the
 * nested mapping table: public Resolution values become proxy values with MapKeyToValue and come
 * back with MapValueToKey.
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
    class ResolutionCaptureParameter : ICaptureParameterVideoResolution, IProxyObjectHolder<ICaptureParameterProxy>
    {
        /// <summary>
        /// The proxy given at construction; every call in this class goes through it, and it is
        /// never replaced.
        /// </summary>
        private readonly ICaptureParameterProxy proxyObject;

        public ResolutionCaptureParameter(ICaptureParameterProxy proxyObject)
        {
            this.proxyObject = proxyObject;
        }

        public CaptureParameterType Type
        {
            get { return CaptureParameterType.VideoResolution; }
        }

        public IEnumerable<Resolution> ListSupportedResolutions()
        {
            // Because this method is an iterator, the proxy is not asked for its list until
            // enumeration starts, and each new enumeration asks again.
            ResolutionVector proxyVector = ICaptureParameterProxy.getCaptureParameterVideoResolution(this.ProxyObject).listSupportedResolutions();

            foreach (ResolutionProxy currentResolution in proxyVector)
            {
                yield return ResolutionMapping.Map.MapValueToKey(currentResolution);
            }
        }

        public bool IsSupported(Resolution videoResolution)
        {
            // The argument is converted to its proxy value first, so the proxy answers the check
            // against its own value.
            return ICaptureParameterProxy.getCaptureParameterVideoResolution(this.ProxyObject).isSupported(ResolutionMapping.Map.MapKeyToValue(videoResolution));
        }

        public Resolution Resolution
        {
            get
            {
                // The view is fetched on every read rather than stored, so the getter returns
                // whatever the proxy holds at that moment.
                var generalProxy = ICaptureParameterProxy.getCaptureParameterVideoResolution(ProxyObject);

                return ResolutionMapping.Map.MapValueToKey(generalProxy.getResolution());
            }

            set
            {
                var generalProxy = ICaptureParameterProxy.getCaptureParameterVideoResolution(ProxyObject);

                // The new resolution is converted to its proxy value and written straight through;
                // a later get reads it back from the proxy.
                generalProxy.setResolution(ResolutionMapping.Map.MapKeyToValue(value));
            }
        }

        public ICaptureParameterProxy ProxyObject
        {
            get { return proxyObject; }
        }
        public void UpdateFromProxy()
        {
        }


        private class ResolutionMapping : MappingTable<ResolutionMapping, Resolution, ResolutionProxy>
        {
            /// <summary>
            /// Pairs each public resolution with one proxy value. Both directions of conversion
            /// used above rely on these pairs, so a resolution added to either enumeration needs a
            /// matching entry here.
            /// </summary>
            protected override void Fill()
            {
                base.Add(Resolution.FiveMP2592x1944, ResolutionProxy.R_FiveMP);
                base.Add(Resolution.QQVGA160x120, ResolutionProxy.R_QQVGA160x120);
                base.Add(Resolution.XGA4TH512x384, ResolutionProxy.R_XGA4TH);
                base.Add(Resolution.WVGA16TH184x120, ResolutionProxy.R_WVGA16TH184x120);
                base.Add(Resolution.QXGA2048x1536, ResolutionProxy.R_QXGA);
                base.Add(Resolution.VGA640x480, ResolutionProxy.R_VGA);
                base.Add(Resolution.XGA1024x768, ResolutionProxy.R_XGA);
                base.Add(Resolution.WVGA4TH376x240, ResolutionProxy.R_WVGA4TH376x240);
                base.Add(Resolution.WVGA752x480, ResolutionProxy.R_WVGA752x480);
                base.Add(Resolution.XGA16TH256x192, ResolutionProxy.R_XGA16TH);
                base.Add(Resolution.QVGA320x240, ResolutionProxy.R_QVGA320x240);
            }
        }
    }
}
