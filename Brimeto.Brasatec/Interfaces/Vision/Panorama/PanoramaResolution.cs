namespace Brimeto.Brasatec.Interfaces.Vision.Panorama
{
    /// <summary>
    /// This enum contains the panorama resolutions.
    /// </summary>
    public enum PanoramaResolution
    {
        /// <summary>
        /// Low resolution.
        /// </summary>
        Low,

        /// <summary>
        /// Medium resolution.
        /// </summary>
        Medium,

        /// <summary>
        /// High resolution.
        /// </summary>
        High,
    }
}
