/*
 * An immutable image property tagged SlopeDistance that holds a double distance, fixed at
 * construction and stored without validation.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property;

public class ImagePropertySlopeDistance : IImagePropertySlopeDistance
{
    public ImagePropertySlopeDistance(double slopeDistance)
    {
        SlopeDistance = slopeDistance;
    }

    public ImagingPropertyType ImagingPropertyType
    {
        get { return ImagingPropertyType.SlopeDistance; }
    }

    public double SlopeDistance { get; private set; }
}
