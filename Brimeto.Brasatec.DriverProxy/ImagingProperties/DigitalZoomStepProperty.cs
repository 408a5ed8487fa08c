/*
 * Exposes the digital zoom step imaging property by recasting the wrapped proxy object and
 * querying it afresh on every read of ZoomStep.
 */
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace ImagingProperties
{
    internal class DigitalZoomStepProperty : ImagingPropertyBase, IImagePropertyDigitalZoomStep
    {
        public DigitalZoomStepProperty(IImagingPropertyProxy imagingProperty) : base(imagingProperty)
        {
        }
                
        public int ZoomStep => IImagingPropertyProxy.getImagePropertyDigitalZoomStep(ProxyObject).getZoomStep();
    }
}
