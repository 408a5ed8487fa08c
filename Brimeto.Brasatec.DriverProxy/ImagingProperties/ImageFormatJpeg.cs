/*
 * JPEG format whose quality is read from and written straight to the proxy, by converting the base
 * proxy to the JPEG proxy on each access.
 */
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace ImagingProperties
{
    internal class ImageFormatJpeg : ImageFormatBase, IImageFormatJpeg, IImageFormat
    {
        public IImageFormatJpegProxy jpegProxy
        {
            get
            {
                // Converted afresh on every access; nothing is cached.
                return IImageFormatProxy.getIImageFormatJpeg(ProxyObject);
            }
        }

        public double Quality
        {
            get
            {
                return jpegProxy.getQuality();
            }
            set
            {
                jpegProxy.setQuality(value);
            }
        }

        public ImageFormatJpeg(IImageFormatProxy proxy)
            : base(proxy)
        {
        }
    }
}
