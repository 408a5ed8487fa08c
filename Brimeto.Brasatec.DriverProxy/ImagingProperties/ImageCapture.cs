/*
 * Wraps a proxy capture as an image capture whose members read the proxy on demand, translating
 * proxy enums to public ones through nested mapping tables; only the timestamp is cached.
 * GetProperty looks up the proxy imaging property for a requested type and wraps it in the typed
 * class for that kind, checking the type against a fixed list. Image bytes are copied out into a
 * new memory stream on each read. The stored proxy is the general capture proxy, and
 * image-specific calls convert it to the image capture proxy each time.
 */
using System;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace ImagingProperties
{
    internal class ImageCapture : IImageCapture, IImagePropertyCapture, ICapture, IProxyObjectHolder<ICaptureProxy>
    {
        /// <summary>
        /// Null until TimeStamp is first read, then holds the converted value for later reads.
        /// </summary>
        private DateTime? timeStamp;

        private ICaptureProxy proxyObject;

        public CaptureType CaptureType
        {
            get
            {
                // CaptureTypeMap holds only CT_Image, so that is the one proxy capture type this
                // lookup covers.
                return MappingTable<CaptureTypeMap, CaptureType, CaptureTypeProxy>.Map.MapValueToKey(ProxyObject.getCaptureType());
            }
        }

        public DateTime TimeStamp
        {
            get
            {
                if (!timeStamp.HasValue)
                {
                    // The proxy value counts seconds from midnight at the start of 1970; for
                    // example 90 gives one minute thirty seconds past that midnight. The result
                    // has an unspecified DateTimeKind.
                    timeStamp = new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(ImageProxy.getTimeStamp());
                }
                return timeStamp.Value;
            }
        }

        public bool HasProperty(ImagingPropertyType type)
        {
            // Checking the mapping first means a type with no proxy counterpart yields false
            // without calling the proxy.
            if (!MappingTable<ImagingPropertyBase.ImagingPropertyTypeMap, ImagingPropertyType, ImagingPropertyTypeProxy>.Map.HasValueForKey(type))
            {
                return false;
            }
            return ImageProxy.hasProperty(MappingTable<ImagingPropertyBase.ImagingPropertyTypeMap, ImagingPropertyType, ImagingPropertyTypeProxy>.Map.MapKeyToValue(type));
        }

        public bool HasProperty<TImagingProperty>(ImagingPropertyType<TImagingProperty> type) where TImagingProperty : IImagingProperty
        {
            // Casts to the non-generic type and delegates to the overload above.
            return HasProperty((ImagingPropertyType)type);
        }

        public IImagingProperty GetProperty(ImagingPropertyType type)
        {
            // Unlike HasProperty, no mapping check is made before MapKeyToValue; a null proxy
            // property yields null.
            IImagingPropertyProxy imagingPropertyProxy = ImageProxy.getProperty(MappingTable<ImagingPropertyBase.ImagingPropertyTypeMap, ImagingPropertyType, ImagingPropertyTypeProxy>.Map.MapKeyToValue(type));
            if (imagingPropertyProxy == null)
            {
                return null;
            }
            // Each branch converts the proxy property to its specific kind with a static getter
            // and wraps it; a type not listed below returns null even when the proxy has a value.
            if (type == ImagingPropertyType.CameraSpecs)
            {
                return new CameraSpecsProperty(IImagingPropertyProxy.getImagePropertyCameraSpecs(imagingPropertyProxy));
            }
            if (type == ImagingPropertyType.Intrinsic)
            {
                return new IntrinsicProperty2(IImagingPropertyProxy.getImagePropertyIntrinsic(imagingPropertyProxy));
            }
            if (type == ImagingPropertyType.IntrinsicImage)
            {
                return new IntrinsicImageProperty(IImagingPropertyProxy.getImagePropertyIntrinsicImage(imagingPropertyProxy));
            }
            if (type == ImagingPropertyType.Distortion)
            {
                return new IntrinsicDistortionProperty2(IImagingPropertyProxy.getImagePropertyIntrinsicDistortion(imagingPropertyProxy));
            }
            if (type == ImagingPropertyType.CameraRelativeToTelescope)
            {
                return new CameraRelativeToTelescopeProperty(IImagingPropertyProxy.getImagePropertyExtrinsicCameraRelativeToTelescope(imagingPropertyProxy));
            }
            if (type == ImagingPropertyType.TelescopeRelativeToInstrument)
            {
                return new TelescopeRelativeToInstrumentProperty(IImagingPropertyProxy.getImagePropertyExtrinsicTelescopeRelativeToInstrument(imagingPropertyProxy));
            }
            if (type == ImagingPropertyType.WhiteBalance)
            {
                return new WhiteBalanceProperty(IImagingPropertyProxy.getImagePropertyWhiteBalance(imagingPropertyProxy));
            }
            if (type == ImagingPropertyType.Flip)
            {
                return new FlipTypeProperty(IImagingPropertyProxy.getImagePropertyFlip(imagingPropertyProxy));
            }
            if (type == ImagingPropertyType.DigitalZoomStep)
            {
                return new DigitalZoomStepProperty(IImagingPropertyProxy.getImagePropertyDigitalZoomStep(imagingPropertyProxy));
            }
            if (type == ImagingPropertyType.OpticalZoomStep)
            {
                return new OpticalZoomStepProperty(IImagingPropertyProxy.getImagePropertyOpticalZoomStep(imagingPropertyProxy));
            }
            if (type == ImagingPropertyType.CameraID)
            {
                return new CameraIdProperty(IImagingPropertyProxy.getCameraImagePropertyCameraId(imagingPropertyProxy));
            }
            if (type == ImagingPropertyType.Orientation)
            {
                return new OrientationProperty(IImagingPropertyProxy.getCameraImagePropertyOrientation(imagingPropertyProxy));
            }
            return null;
        }

        public TImagingProperty GetProperty<TImagingProperty>(ImagingPropertyType<TImagingProperty> type) where TImagingProperty : class, IImagingProperty
        {
            // A null result stays null; a wrapper whose class is not TImagingProperty throws
            // InvalidCastException.
            return (TImagingProperty)(object)GetProperty((ImagingPropertyType)type);
        }

        public System.IO.Stream Stream
        {
            get
            {
                // Length is read first and the buffer filled second; a length of zero or less, or
                // a fill count that differs (for example 1024 expected, 1000 copied), throws
                // InvalidOperationException.
                int streamLength = ImageProxy.getStreamLength();
                if (streamLength <= 0)
                {
                    throw new InvalidOperationException();
                }
                byte[] array = new byte[streamLength];
                if (streamLength != ImageProxy.getStream(array))
                {
                    throw new InvalidOperationException();
                }
                // Each read of Stream builds a fresh array and a new stream over it, so callers do
                // not share position.
                return new System.IO.MemoryStream(array);
            }
        }

        public int Width
        {
            get
            {
                // The proxy value is cast to int on each read.
                return (int)ImageProxy.getWidth();
            }
        }

        public int Height
        {
            get
            {
                return (int)ImageProxy.getHeight();
            }
        }

        public ImageFormatType Format
        {
            get
            {
                return MappingTable<CaptureFormatTypeMap, ImageFormatType, ImageFormatTypeProxy>.Map.MapValueToKey(ImageProxy.getFormat());
            }
        }

        public ICaptureProxy ProxyObject
        {
            get
            {
                return proxyObject;
            }
            private set
            {
                proxyObject = value;
            }
        }

        private IImageCaptureProxy ImageProxy
        {
            get
            {
                // The conversion is done on every access rather than stored.
                return IImageCaptureProxy.getIImageCapture(ProxyObject);
            }
        }

        /// <summary>
        /// Both constructors store the proxy as given; an image capture proxy argument selects this
        /// overload.
        /// </summary>
        public ImageCapture(IImageCaptureProxy imageCaptureProxy)
        {
            ProxyObject = imageCaptureProxy;
        }

        public ImageCapture(ICaptureProxy captureProxy)
        {
            ProxyObject = captureProxy;
        }

        /// <summary>
        /// Nothing to refresh, since the members read the proxy live.
        /// </summary>
        public void UpdateFromProxy()
        {
        }

        /// <summary>
        /// Holds the same six pairs as ImageFormatBase.ImageFormatTypeMap, as a separate private
        /// table.
        /// </summary>
        private class CaptureFormatTypeMap : MappingTable<CaptureFormatTypeMap, ImageFormatType, ImageFormatTypeProxy>
        {
            protected override void Fill()
            {
                base.Add(ImageFormatType.Jpeg, ImageFormatTypeProxy.IFT_Jpeg);
                base.Add(ImageFormatType.Bmp, ImageFormatTypeProxy.IFT_Bmp);
                base.Add(ImageFormatType.Raw, ImageFormatTypeProxy.IFT_Raw);
                base.Add(ImageFormatType.TiffRgb, ImageFormatTypeProxy.IFT_RGB_Tiff);
                base.Add(ImageFormatType.RgbaPixel32BitNoHeader, ImageFormatTypeProxy.IFT_RgbaPixels32NoHeader);
                base.Add(ImageFormatType.H264, ImageFormatTypeProxy.IFT_H264);
            }
        }

        /// <summary>
        /// Public so other code can map capture types through this table.
        /// </summary>
        public class CaptureTypeMap : MappingTable<CaptureTypeMap, CaptureType, CaptureTypeProxy>
        {
            protected override void Fill()
            {
                base.Add(CaptureType.ImageCapture, CaptureTypeProxy.CT_Image);
            }
        }
    }
}
