namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The RTX correction stream.
    /// </summary>
    public enum RTXDataStream
    {
        /// <summary>
        /// The global stream.
        /// </summary>
        Global,

        /// <summary>
        /// A regional stream selected by the user.
        /// </summary>
        ManualRegional,

        /// <summary>
        /// A regional stream selected automatically.
        /// </summary>
        AutoRegional,

        /// <summary>
        /// The oceanic stream.
        /// </summary>
        OceanicOPP
    }
}
