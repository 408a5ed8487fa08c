/*
 * Base for image formats built on a proxy format object: the constructor reads the proxy's format
 * type once, maps it to the public enum for the base class, and keeps the proxy for subclasses to
 * call through. The nested table pairs each public format with its proxy counterpart.
 */
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace ImagingProperties
{
    internal class ImageFormatBase : ImageFormatBasic, IProxyObjectHolder<IImageFormatProxy>
    {
        private readonly IImageFormatProxy proxyObject;

        public ImageFormatBase(IImageFormatProxy proxy)
            : base(MappingTable<ImageFormatTypeMap, ImageFormatType, ImageFormatTypeProxy>.Map.MapValueToKey(proxy.getFormatType()))
        {
            proxyObject = proxy;
        }

        public IImageFormatProxy ProxyObject
        {
            get
            {
                return proxyObject;
            }
        }

        /// <summary>
        /// Nothing to refresh; the format type is fixed at construction.
        /// </summary>
        public void UpdateFromProxy()
        {
        }

        /// <summary>
        /// Six pairs; a proxy format outside them has no public counterpart in this table.
        /// </summary>
        public class ImageFormatTypeMap : MappingTable<ImageFormatTypeMap, ImageFormatType, ImageFormatTypeProxy>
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
    }
}
