/*
 * An immutable image property tagged WhiteBalance that records a WhiteBalanceType value. The value
 * is set once through the constructor.
 */
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property;

public class ImagePropertyWhiteBalance : IImagePropertyWhiteBalance
{
    public ImagePropertyWhiteBalance(WhiteBalanceType whiteBalanceType)
    {
        WhiteBalanceType = whiteBalanceType;
    }

    public ImagingPropertyType ImagingPropertyType
    {
        get { return ImagingPropertyType.WhiteBalance; }
    }

    public WhiteBalanceType WhiteBalanceType { get; private set; }
}
