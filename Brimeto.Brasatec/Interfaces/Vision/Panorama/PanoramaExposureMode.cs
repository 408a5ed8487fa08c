namespace Brimeto.Brasatec.Interfaces.Vision.Panorama
{
    /// <summary>
    /// This enum contains the exposure modes of a panorama.
    /// </summary>
    public enum PanoramaExposureMode
    {
        /// <summary>
        /// The exposure is set for each image.
        /// </summary>
        Auto,

        /// <summary>
        /// The exposure is fixed for all images.
        /// </summary>
        Fixed,
    }
}
