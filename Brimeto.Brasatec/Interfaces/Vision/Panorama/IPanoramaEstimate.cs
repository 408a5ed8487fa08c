using Brimeto.Brasatec.Interfaces.Utilities.Time;

namespace Brimeto.Brasatec.Interfaces.Vision.Panorama
{
    /// <summary>
    /// The estimate or progress of a panorama.
    /// </summary>
    public interface IPanoramaEstimate
    {
        /// <summary>
        /// Gets the progress in percent.
        /// </summary>
        int Progress { get; }

        /// <summary>
        /// Gets the number of images completed.
        /// </summary>
        int ImagesCompleted { get; }

        /// <summary>
        /// Gets the total number of images.
        /// </summary>
        int ImagesTotal { get; }

        /// <summary>
        /// Gets the estimated time.
        /// </summary>
        ITimeEstimate TimeEstimate { get; }
    }
}
