#region Using Directives

using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

#endregion

namespace ImagingProperties
{
    /// <summary>
    ///     Implements ICaptureParameterVideoQuality proxy object. Every member goes to the driver, nothing is cached.
    /// </summary>
    internal class VideoQualityParameter : ICaptureParameterVideoQuality, IVideoCaptureParameter, ICaptureParameter, IProxyObjectHolder<ICaptureParameterProxy>
    {
        #region Constructor

        /// <summary>
        ///     Initializes a new instance of the VideoQualityParameter class.
        /// </summary>
        /// <param name="proxy">Holds the ICaptureParameterProxy object.</param>
        public VideoQualityParameter(ICaptureParameterProxy proxy)
        {
            ProxyObject = proxy;
        }

        #endregion

        #region Public Properties

        /// <see cref="ICaptureParameter.Type"/>
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.VideoQuality; }
        }

        #endregion

        #region ICaptureParameterVideoQuality Implementation

        /// <see cref="ICaptureParameterVideoQuality.Quality"/>
        public double Quality
        {
            get { return ICaptureParameterProxy.getCaptureParameterVideoQuality(ProxyObject).getVideoQuality(); }
            set { ICaptureParameterProxy.getCaptureParameterVideoQuality(ProxyObject).setVideoQuality(value); }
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
