/*
 * An immutable image property tagged IntrinsicImage. It holds a source rectangle in pixels
 * (column, row, width and height) together with the image's width and height.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property;

public class ImagePropertyIntrinsicImage : IImagePropertyIntrinsicImage
{
    /// <summary>
    /// Arguments run source column, row, width and height, then image width and height; all are
    /// stored as given, with no range or consistency checks.
    /// </summary>
    public ImagePropertyIntrinsicImage(int sourceColumnInPixel, int sourceRowInPixel, int sourceWidthInPixel, int sourceHeightInPixel, int imageWidth, int imageHeight )
    {
        ImageWidth = imageWidth;
        ImageHeight = imageHeight;
        SourceColumnInPixel = sourceColumnInPixel;
        SourceRowInPixel = sourceRowInPixel;
        SourceWidthInPixel = sourceWidthInPixel;
        SourceHeightInPixel = sourceHeightInPixel;
    }

    public ImagingPropertyType ImagingPropertyType
    {
        get { return ImagingPropertyType.IntrinsicImage; }
    }

    public int ImageWidth { get; private set; }
    public int ImageHeight { get; private set; }
    public int SourceColumnInPixel { get; private set; }
    public int SourceRowInPixel { get; private set; }
    public int SourceWidthInPixel { get; private set; }
    public int SourceHeightInPixel { get; private set; }
}
