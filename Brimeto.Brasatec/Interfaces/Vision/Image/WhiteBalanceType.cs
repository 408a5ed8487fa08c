namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
    /// <summary>
    /// This enum contains the white balance settings.
    /// </summary>
    public enum WhiteBalanceType
    {
        /// <summary>
        /// Automatic white balance.
        /// </summary>
        Automatic,

        /// <summary>
        /// Simple automatic white balance.
        /// </summary>
        AutomaticSimple,

        /// <summary>
        /// Daylight.
        /// </summary>
        Daylight,

        /// <summary>
        /// Cloudy sky.
        /// </summary>
        Cloudy,

        /// <summary>
        /// Fluorescent light.
        /// </summary>
        Fluorescent,

        /// <summary>
        /// Light bulb (incandescent or halogen).
        /// </summary>
        LightBulb,

        /// <summary>
        /// Neon light.
        /// </summary>
        Neon,
    }
}
