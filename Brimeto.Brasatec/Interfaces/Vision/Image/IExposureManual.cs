namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
    /// <summary>
    /// Manual exposure with a set exposure time.
    /// </summary>
    public interface IExposureManual : IExposure
    {
        /// <summary>
        /// Gets the minimum exposure time in milliseconds.
        /// </summary>
        double MinExposureMilliseconds { get; }

        /// <summary>
        /// Gets the maximum exposure time in milliseconds.
        /// </summary>
        double MaxExposureMilliseconds { get; }

        /// <summary>
        /// Gets or sets the exposure time in milliseconds.
        /// </summary>
        double Milliseconds { get; set; }
    }
}
