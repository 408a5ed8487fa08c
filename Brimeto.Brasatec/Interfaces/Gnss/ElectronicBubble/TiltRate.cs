namespace Brimeto.Brasatec.Interfaces.Gnss.ElectronicBubble
{
    /// <summary>
    /// The rate of the tilt values.
    /// </summary>
    public enum TiltRate
    {
        /// <summary>
        /// 1 Hz.
        /// </summary>
        OneHz,

        /// <summary>
        /// 5 Hz.
        /// </summary>
        FiveHz,

        /// <summary>
        /// 10 Hz.
        /// </summary>
        TenHz
    }
}
