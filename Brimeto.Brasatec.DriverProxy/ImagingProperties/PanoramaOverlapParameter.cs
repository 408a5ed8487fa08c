#region Using Directives

using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

#endregion

namespace ImagingProperties
{
    /// <summary>
    ///     Implements ICaptureParameterPanoramaOverlap proxy object. Every member goes to the driver, nothing is cached.
    /// </summary>
    internal class PanoramaOverlapParameter : ICaptureParameterPanoramaOverlap, IPanoramicCaptureParameter, ICaptureParameter, IProxyObjectHolder<ICaptureParameterProxy>
    {
        #region Constructor

        /// <summary>
        ///     Initializes a new instance of the PanoramaOverlapParameter class.
        /// </summary>
        /// <param name="proxy">Holds the ICaptureParameterProxy object.</param>
        public PanoramaOverlapParameter(ICaptureParameterProxy proxy)
        {
            ProxyObject = proxy;
        }

        #endregion

        #region Public Properties

        /// <see cref="ICaptureParameter.Type"/>
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.PanoramaOverlap; }
        }

        #endregion

        #region ICaptureParameterPanoramaOverlap Implementation

        /// <see cref="ICaptureParameterPanoramaOverlap.Overlap"/>
        public int Overlap
        {
            get { return ICaptureParameterProxy.getCaptureParameterPanoramaOverlap(ProxyObject).getOverlap(); }
            set { ICaptureParameterProxy.getCaptureParameterPanoramaOverlap(ProxyObject).setOverlap(value); }
        }

        #endregion

        #region IProxyObjectHolder<ICaptureParameterProxy> Members

        public ICaptureParameterProxy ProxyObject { get; private set; }

        public void UpdateFromProxy()
        {
        }

        #endregion
    }
}
