#region Using Directives

using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

#endregion

namespace ImagingProperties
{
    /// <summary>
    ///     Implements ICaptureParameterVideoDigitalZoom proxy object. Every member goes to the driver, nothing is cached.
    /// </summary>
    internal class VideoDigitalZoomParameter : ICaptureParameterVideoDigitalZoom, IVideoCaptureParameter, ICaptureParameter, IProxyObjectHolder<ICaptureParameterProxy>
    {
        #region Constructor

        /// <summary>
        ///     Initializes a new instance of the VideoDigitalZoomParameter class.
        /// </summary>
        /// <param name="proxy">Holds the ICaptureParameterProxy object.</param>
        public VideoDigitalZoomParameter(ICaptureParameterProxy proxy)
        {
            // The proxy is stored as given. Every member resolves the digital zoom view from it on
            // each call.
            ProxyObject = proxy;
        }

        #endregion

        #region Public Properties

        /// <see cref="ICaptureParameter.Type"/>
        public CaptureParameterType Type
        {
            // The type is a constant, independent of the proxy. It is the video digital zoom, not
            // the optical one.
            get { return CaptureParameterType.VideoDigitalZoom; }
        }

        #endregion

        #region ICaptureParameterVideoDigitalZoom Implementation

        /// <see cref="ICaptureParameterVideoDigitalZoom.NumberOfSteps"/>
        public int NumberOfSteps
        {
            // This is read from the driver on every access. No step count is kept in this object.
            get { return ICaptureParameterProxy.getCaptureParameterVideoDigitalZoom(ProxyObject).getNumberOfSteps(); }
        }

        /// <see cref="ICaptureParameterVideoDigitalZoom.ZoomStep"/>
        public int ZoomStep
        {
            get { return ICaptureParameterProxy.getCaptureParameterVideoDigitalZoom(ProxyObject).getZoomStep(); }
            // The step is handed to the driver unchanged. It is not compared with NumberOfSteps
            // here.
            set { ICaptureParameterProxy.getCaptureParameterVideoDigitalZoom(ProxyObject).setZoomStep(value); }
        }

        /// <see cref="ICaptureParameterVideoDigitalZoom.GetMagnification"/>
        public double GetMagnification(int zoomStep)
        {
            // zoomStep is passed through as given, so the driver decides which steps are valid.
            return ICaptureParameterProxy.getCaptureParameterVideoDigitalZoom(ProxyObject).getMagnification(zoomStep);
        }

        #endregion

        #region IProxyObjectHolder<ICaptureParameterProxy> Members

        public ICaptureParameterProxy ProxyObject { get; private set; }

        /// <summary>
        /// This is empty because nothing is cached. Reads already come straight from the driver.
        /// </summary>
        public void UpdateFromProxy()
        {
        }

        #endregion
    }
}
