/*
 * An immutable image property tagged OpticalZoomStep that carries an integer zoom step, set once
 * in the constructor.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property;

public class ImagePropertyOpticalZoomStep : IImagePropertyOpticalZoomStep
{
    public ImagePropertyOpticalZoomStep(int zoomStep)
    {
        ZoomStep = zoomStep;
    }

    public ImagingPropertyType ImagingPropertyType
    {
        get { return ImagingPropertyType.OpticalZoomStep; }
    }

    public int ZoomStep { get; private set; }
}
