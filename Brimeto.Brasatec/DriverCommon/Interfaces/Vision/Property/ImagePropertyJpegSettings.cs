/*
 * An immutable image property tagged JpegSettings that stores a JPEG quality value as given, with
 * no range check.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property;

public class ImagePropertyJpegSettings : IImagePropertyJpegSettings
{
    public ImagePropertyJpegSettings(double quality)
    {
        Quality = quality;
    }

    public ImagingPropertyType ImagingPropertyType
    {
        get { return ImagingPropertyType.JpegSettings; }
    }

    public double Quality { get; private set; }
}
