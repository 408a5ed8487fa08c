#region Using Directives

using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

#endregion

namespace ImagingProperties
{
    /// <summary>
    ///     Implements ICaptureParameterSharpness proxy object. Every member goes to the driver, nothing is cached.
    /// </summary>
    internal class SharpnessParameter : ICaptureParameterSharpness, IImageCaptureParameter, ICaptureParameter, IProxyObjectHolder<ICaptureParameterProxy>
    {
        #region Constructor

        /// <summary>
        ///     Initializes a new instance of the SharpnessParameter class.
        /// </summary>
        /// <param name="proxy">Holds the ICaptureParameterProxy object.</param>
        public SharpnessParameter(ICaptureParameterProxy proxy)
        {
            ProxyObject = proxy;
        }

        #endregion

        #region Public Properties

        /// <see cref="ICaptureParameter.Type"/>
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.Sharpness; }
        }

        #endregion

        #region ICaptureParameterSharpness Implementation

        /// <see cref="ICaptureParameterSharpness.MaxSharpnessValue"/>
        public int MaxSharpnessValue
        {
            get { return ICaptureParameterProxy.getCaptureParameterSharpness(ProxyObject).getMaxSharpnessValue(); }
        }

        /// <see cref="ICaptureParameterSharpness.SharpnessModifier"/>
        public int SharpnessModifier
        {
            get { return ICaptureParameterProxy.getCaptureParameterSharpness(ProxyObject).getSharpnessModifier(); }
            set { ICaptureParameterProxy.getCaptureParameterSharpness(ProxyObject).setSharpnessModifier(value); }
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
