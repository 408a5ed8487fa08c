namespace Brimeto.Brasatec.Interfaces.Vision.Panorama
{
    /// <summary>
    /// This enum contains the states of a panorama.
    /// </summary>
    public enum PanoramaState
    {
        /// <summary>
        /// No panorama is running.
        /// </summary>
        NotRunning,

        /// <summary>
        /// A panorama is running.
        /// </summary>
        Running,
    }
}
