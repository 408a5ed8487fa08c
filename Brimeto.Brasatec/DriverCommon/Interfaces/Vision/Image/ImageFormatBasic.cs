/*
 * An immutable format descriptor that holds only the format type chosen at construction, for
 * formats with no further settings.
 */
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image
{
    public class ImageFormatBasic : IImageFormat
    {
        public ImageFormatBasic(ImageFormatType format)
        {
            _format = format;
        }

        private readonly ImageFormatType _format;
        public ImageFormatType FormatType { get { return _format; } }
    }
}
