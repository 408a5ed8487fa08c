namespace Brimeto.Brasatec.Interfaces.Vision.Video
{
    /// <summary>
    /// This enum contains the video frame rates.
    /// </summary>
    public enum FrameRate
    {
        /// <summary>
        /// 5 frames per second.
        /// </summary>
        Fps05,

        /// <summary>
        /// 10 frames per second.
        /// </summary>
        Fps10,

        /// <summary>
        /// 15 frames per second.
        /// </summary>
        Fps15,

        /// <summary>
        /// 20 frames per second.
        /// </summary>
        Fps20,

        /// <summary>
        /// 25 frames per second.
        /// </summary>
        Fps25,
    }
}
