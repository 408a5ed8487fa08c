namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
    /// <summary>
    /// This enum contains the image formats, <see cref="IImageFormat"/>.
    /// </summary>
    public enum ImageFormatType
    {
        /// <summary>
        /// JPEG compressed image, <see cref="IImageFormatJpeg"/>.
        /// </summary>
        Jpeg,

        /// <summary>
        /// Raw sensor data.
        /// </summary>
        Raw,

        /// <summary>
        /// RGB TIFF image.
        /// </summary>
        TiffRgb,

        /// <summary>
        /// Bitmap image.
        /// </summary>
        Bmp,

        /// <summary>
        /// H.264 encoded frame.
        /// </summary>
        H264,

        /// <summary>
        /// 32 bit RGBA pixels without header.
        /// </summary>
        RgbaPixel32BitNoHeader,
    }
}
