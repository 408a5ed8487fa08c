namespace Brimeto.Brasatec.Interfaces.Gnss.NMEAOutput
{
    /// <summary>
    /// The rate of an NMEA message.
    /// </summary>
    public enum OutputRate
    {
        /// <summary>
        /// Not output.
        /// </summary>
        Off,

        /// <summary>
        /// 20 Hz.
        /// </summary>
        TwentyHz,

        /// <summary>
        /// 10 Hz.
        /// </summary>
        TenHz,

        /// <summary>
        /// 5 Hz.
        /// </summary>
        FiveHz,

        /// <summary>
        /// 2 Hz.
        /// </summary>
        TwoHz,

        /// <summary>
        /// 1 Hz.
        /// </summary>
        OneHz,

        /// <summary>
        /// Every 2 s.
        /// </summary>
        TwoSeconds,

        /// <summary>
        /// Every 5 s.
        /// </summary>
        FiveSeconds,

        /// <summary>
        /// Every 10 s.
        /// </summary>
        TenSeconds,

        /// <summary>
        /// Every 15 s.
        /// </summary>
        FifteenSeconds,

        /// <summary>
        /// Every 30 s.
        /// </summary>
        ThirtySeconds,

        /// <summary>
        /// Every 60 s.
        /// </summary>
        SixtySeconds,

        /// <summary>
        /// Every 5 min.
        /// </summary>
        FiveMinutes,

        /// <summary>
        /// Every 10 min.
        /// </summary>
        TenMinutes
    }
}
