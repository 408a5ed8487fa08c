namespace Brimeto.Brasatec.Interfaces.StartupConfiguration
{
    /// <summary>
    /// The mode the sensor starts up in.
    /// </summary>
    public enum StartupMode
    {
        /// <summary>
        /// The normal mode.
        /// </summary>
        Normal,

        /// <summary>
        /// The sensor starts with the XNP link.
        /// </summary>
        Xnp,

        /// <summary>
        /// The links are mutually exclusive.
        /// </summary>
        MutuallyExclusive,

        /// <summary>
        /// Simultaneous links, variant 0.
        /// </summary>
        SimultaneousMode_0,

        /// <summary>
        /// Simultaneous links, variant 1.
        /// </summary>
        SimultaneousMode_1,

        /// <summary>
        /// Simultaneous links, variant 2.
        /// </summary>
        SimultaneousMode_2
    }
}
