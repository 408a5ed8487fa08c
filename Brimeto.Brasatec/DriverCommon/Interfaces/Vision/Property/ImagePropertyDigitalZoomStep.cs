/*
 * Records an integer digital zoom step under the DigitalZoomStep tag.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyDigitalZoomStep : IImagePropertyDigitalZoomStep
    {
        /// <summary>
        /// The step is kept as given, with no range limit, so zero or negative steps pass through.
        /// </summary>
        public ImagePropertyDigitalZoomStep(int zoomStep)
        {
            ZoomStep = zoomStep;
        }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.DigitalZoomStep; }
        }

        public int ZoomStep { get; private set; }
    }
}
