/*
 * JPEG format setting whose quality must lie between 0 and 1 inclusive. For example, 0.85, 0 and 1
 * are accepted, while 1.2 or -0.1 throws ArgumentException.
 */
using System;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image
{
    public class ImageFormatJpeg : IImageFormatJpeg
    {
        private double _quality;
        
        public ImageFormatJpeg(double defaultQuality)
        {
            // The default quality bypasses the setter, so it is stored without the range check.
            _quality = defaultQuality;
        }

        public double Quality
        {
            get { return _quality; }
            set
            {
                if (value < 0.0)
                    throw new ArgumentException("Quality must not be smaller than 0.");
                if (value > 1.0)
                    throw new ArgumentException("Quality must not be bigger than 1.");

                _quality = value;
            }
        }

        public ImageFormatType FormatType { get { return ImageFormatType.Jpeg; } }
    }
}
