#region Using Directives

using System.Collections.Generic;
using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;

#endregion

namespace ImagingProperties
{
    /// <summary>
    ///     Implements ICaptureParameterImageFormat proxy object. Image formats are wrapped by the
    ///     type the native format reports: JPEG as <see cref="ImageFormatJpeg"/>, any other as
    ///     <see cref="ImageFormatBase"/>.
    /// </summary>
    internal class ImageFormatParameter : ICaptureParameterImageFormat, IImageCaptureParameter, ICaptureParameter, IProxyObjectHolder<ICaptureParameterProxy>
    {
        #region Constructor

        /// <summary>
        ///     Initializes a new instance of the ImageFormatParameter class.
        /// </summary>
        /// <param name="proxy">Holds the ICaptureParameterProxy object.</param>
        public ImageFormatParameter(ICaptureParameterProxy proxy)
        {
            // Every member reaches the native parameter through this proxy, and only this
            // constructor sets it.
            ProxyObject = proxy;
        }

        #endregion

        #region Public Properties

        /// <see cref="ICaptureParameter.Type"/>
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.ImageFormat; }
        }

        private ICaptureParameterImageFormatProxy ImageFormatProxy
        {
            // Converted from ProxyObject on each access rather than stored.
            get { return ICaptureParameterProxy.getCaptureParameterImageFormat(ProxyObject); }
        }

        #endregion

        #region ICaptureParameterImageFormat Implementation

        /// <see cref="ICaptureParameterImageFormat.ListSupportedImageFormatTypes"/>
        public IEnumerable<ImageFormatType> ListSupportedImageFormatTypes()
        {
            // Reads ImageFormatBase's map, not ImageCapture's private one. The native list is read
            // only when enumeration starts.
            foreach (ImageFormatTypeProxy formatType in ImageFormatProxy.listSupportedImageFormatTypes())
            {
                yield return MappingTable<ImageFormatBase.ImageFormatTypeMap, ImageFormatType, ImageFormatTypeProxy>.Map.MapValueToKey(formatType);
            }
        }

        /// <see cref="ICaptureParameterImageFormat.IsSupported"/>
        public bool IsSupported(ImageFormatType imageFormatType)
        {
            // The type is mapped before the driver is asked, so an unmapped type fails instead of
            // returning false.
            return ImageFormatProxy.isSupported(MappingTable<ImageFormatBase.ImageFormatTypeMap, ImageFormatType, ImageFormatTypeProxy>.Map.MapKeyToValue(imageFormatType));
        }

        /// <see cref="ICaptureParameterImageFormat.CreateImageFormat"/>
        public IImageFormat CreateImageFormat(ImageFormatType type)
        {
            // The new native format is wrapped by the type it reports, so a JPEG request yields
            // ImageFormatJpeg.
            return WrapImageFormat(ImageFormatProxy.createImageFormat(MappingTable<ImageFormatBase.ImageFormatTypeMap, ImageFormatType, ImageFormatTypeProxy>.Map.MapKeyToValue(type)));
        }

        /// <see cref="ICaptureParameterImageFormat.ImageFormat"/>
        public IImageFormat ImageFormat
        {
            // A null native format gives null.
            get { return WrapImageFormat(ImageFormatProxy.getImageFormat()); }
            set
            {
                // Only formats that carry a native object can be passed down to the driver.
                IProxyObjectHolder<IImageFormatProxy> holder = value as IProxyObjectHolder<IImageFormatProxy>;
                if (holder == null)
                {
                    // Covers null too, because the as-cast yields null for a null value.
                    throw new BrasatecException("Unknown IImageFormat subclass", -1);
                }
                // The driver receives the native object that the given value holds.
                ImageFormatProxy.setImageFormat(holder.ProxyObject);
            }
        }

        private static IImageFormat WrapImageFormat(IImageFormatProxy proxy)
        {
            if (proxy == null)
            {
                return null;
            }
            // Only JPEG gets its own wrapper. Every other reported type, unmapped ones included,
            // is wrapped as ImageFormatBase.
            if (proxy.getFormatType() == ImageFormatTypeProxy.IFT_Jpeg)
            {
                return new ImageFormatJpeg(proxy);
            }
            return new ImageFormatBase(proxy);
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
