namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// The capture parameter for the overlap of the images of a panorama.
    /// </summary>
    public interface ICaptureParameterPanoramaOverlap : IPanoramicCaptureParameter
    {
        /// <summary>
        /// Gets or sets the overlap in percent, from 0 to 100.
        /// </summary>
        int Overlap { get; set; }
    }
}
