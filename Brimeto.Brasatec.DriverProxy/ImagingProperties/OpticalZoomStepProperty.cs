/*
 * Exposes the optical zoom step imaging property by recasting the wrapped proxy object and
 * querying it afresh on every read of ZoomStep.
 */
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace ImagingProperties
{
    internal class OpticalZoomStepProperty : ImagingPropertyBase, IImagePropertyOpticalZoomStep
    {
        public OpticalZoomStepProperty(IImagingPropertyProxy imagingProperty) : base(imagingProperty)
        {
        }
        
        public int ZoomStep => IImagingPropertyProxy.getImagePropertyOpticalZoomStep(ProxyObject).getZoomStep();
    }
}
