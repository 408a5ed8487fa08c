using System.IO;

namespace Brimeto.Brasatec.Interfaces.Display
{
    /// <summary>
    /// A bitmap shown on the display.
    /// </summary>
    public interface IDisplayElementBitmap : IDisplayElement
    {
        /// <summary>
        /// Gets or sets where the bitmap starts, in pixels.
        /// </summary>
        Point Start { get; set; }

        /// <summary>
        /// Gets or sets the bitmap (a BMP file).
        /// </summary>
        Stream Bitmap { get; set; }

        /// <summary>
        /// Gets the largest width of the bitmap in pixels.
        /// </summary>
        int MaxBitmapWidth { get; }

        /// <summary>
        /// Gets the largest height of the bitmap in pixels.
        /// </summary>
        int MaxBitmapHeight { get; }
    }
}
