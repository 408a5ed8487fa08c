namespace Brimeto.Brasatec.Interfaces.Gnss
{
    /// <summary>
    /// The rate of the positions.
    /// </summary>
    public enum PositionRate
    {
        /// <summary>
        /// 1 Hz.
        /// </summary>
        PositionRateOneHz,

        /// <summary>
        /// 5 Hz.
        /// </summary>
        PositionRateFiveHz,

        /// <summary>
        /// 10 Hz.
        /// </summary>
        PositionRateTenHz
    }
}
