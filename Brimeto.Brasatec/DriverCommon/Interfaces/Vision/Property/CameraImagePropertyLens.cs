/*
 * Holds a lens model string and a lens identifier as an image property tagged Lens, both set once
 * through the constructor.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class CameraImagePropertyLens : ICameraImagePropertyLens
    {
        /// <summary>
        /// The model comes first and the identifier second. Both are strings, so swapping them at a
        /// call site still compiles.
        /// </summary>
        public CameraImagePropertyLens(string lensModel, string lensId)
        {
            LensId = lensId;
            LensModel = lensModel;
        }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.Lens; }
        }

        public string LensModel { get; private set; }
        public string LensId { get; private set; }
    }
}
