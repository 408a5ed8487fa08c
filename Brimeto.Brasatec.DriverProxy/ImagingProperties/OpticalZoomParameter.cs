#region Using Directives

using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

#endregion

namespace ImagingProperties
{
    /// <summary>
    ///     Implements ICaptureParameterOpticalZoom proxy object. Every member goes to the driver, nothing is cached.
    /// </summary>
    internal class OpticalZoomParameter : ICaptureParameterOpticalZoom, IImageCaptureParameter, ICaptureParameter, IProxyObjectHolder<ICaptureParameterProxy>
    {
        #region Constructor

        /// <summary>
        ///     Initializes a new instance of the OpticalZoomParameter class.
        /// </summary>
        /// <param name="proxy">Holds the ICaptureParameterProxy object.</param>
        public OpticalZoomParameter(ICaptureParameterProxy proxy)
        {
            // The proxy is stored as given. Every member resolves the optical zoom view from it on
            // each call.
            ProxyObject = proxy;
        }

        #endregion

        #region Public Properties

        /// <see cref="ICaptureParameter.Type"/>
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.OpticalZoom; }
        }

        #endregion

        #region ICaptureParameterOpticalZoom Implementation

        /// <see cref="ICaptureParameterOpticalZoom.NumberOfSteps"/>
        public int NumberOfSteps
        {
            // This is read from the driver on every access, so two reads can differ if the
            // driver's step count changes.
            get { return ICaptureParameterProxy.getCaptureParameterOpticalZoom(ProxyObject).getNumberOfSteps(); }
        }

        /// <see cref="ICaptureParameterOpticalZoom.ZoomStep"/>
        public int ZoomStep
        {
            get { return ICaptureParameterProxy.getCaptureParameterOpticalZoom(ProxyObject).getZoomStep(); }
            // The step is passed to the driver unchanged. It is not checked against NumberOfSteps
            // here, so the driver decides what it accepts.
            set { ICaptureParameterProxy.getCaptureParameterOpticalZoom(ProxyObject).setZoomStep(value); }
        }

        /// <see cref="ICaptureParameterOpticalZoom.GetMagnification"/>
        public double GetMagnification(int zoomStep)
        {
            // zoomStep does not have to be the current ZoomStep. It goes to the driver as given.
            return ICaptureParameterProxy.getCaptureParameterOpticalZoom(ProxyObject).getMagnification(zoomStep);
        }

        #endregion

        #region IProxyObjectHolder<ICaptureParameterProxy> Members

        public ICaptureParameterProxy ProxyObject { get; private set; }

        /// <summary>
        /// This is empty because nothing is cached. Every member already reads live from the proxy.
        /// </summary>
        public void UpdateFromProxy()
        {
        }

        #endregion
    }
}
