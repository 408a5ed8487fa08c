namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// The part of the sensor an image was taken from, in pixels.
    /// </summary>
    public interface IImagePropertyIntrinsicImage : IImagingProperty
    {
        /// <summary>
        /// Gets the image width.
        /// </summary>
        int ImageWidth { get; }

        /// <summary>
        /// Gets the image height.
        /// </summary>
        int ImageHeight { get; }

        /// <summary>
        /// Gets the source column.
        /// </summary>
        int SourceColumnInPixel { get; }

        /// <summary>
        /// Gets the source row.
        /// </summary>
        int SourceRowInPixel { get; }

        /// <summary>
        /// Gets the source width.
        /// </summary>
        int SourceWidthInPixel { get; }

        /// <summary>
        /// Gets the source height.
        /// </summary>
        int SourceHeightInPixel { get; }
    }
}
