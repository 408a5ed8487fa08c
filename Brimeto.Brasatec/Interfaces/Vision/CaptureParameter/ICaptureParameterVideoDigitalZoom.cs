namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// The capture parameter for the digital zoom of a video.
    /// </summary>
    public interface ICaptureParameterVideoDigitalZoom : IVideoCaptureParameter
    {
        /// <summary>
        /// Gets the number of zoom steps.
        /// </summary>
        int NumberOfSteps { get; }

        /// <summary>
        /// Gets or sets the zoom step, from 1 to <see cref="NumberOfSteps"/>.
        /// </summary>
        int ZoomStep { get; set; }

        /// <summary>
        /// Gets the magnification of a zoom step, from 1 to <see cref="NumberOfSteps"/>.
        /// </summary>
        double GetMagnification(int zoomStep);
    }
}
