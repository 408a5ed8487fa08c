namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
    /// <summary>
    /// This enum contains the exposure kinds, <see cref="IExposure"/>.
    /// </summary>
    public enum ExposureType
    {
        /// <summary>
        /// Automatic exposure, <see cref="IExposureAutomatic"/>.
        /// </summary>
        Automatic,

        /// <summary>
        /// Manual exposure, <see cref="IExposureManual"/>.
        /// </summary>
        Manual,
    }
}
