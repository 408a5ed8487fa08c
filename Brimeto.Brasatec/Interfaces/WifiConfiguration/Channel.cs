namespace Brimeto.Brasatec.Interfaces.WifiConfiguration
{
    /// <summary>
    /// The Wi-Fi channels: Channel1 to Channel11 in the 2.4 GHz band, Channel13 to Channel35 in
    /// the 5 GHz band (see ChannelHelper for their channel numbers).
    /// </summary>
    public enum Channel
    {
        /// <summary>
        /// The sensor chooses the channel.
        /// </summary>
        Auto,

        /// <summary>Channel1.</summary>
        Channel1,

        /// <summary>Channel2.</summary>
        Channel2,

        /// <summary>Channel3.</summary>
        Channel3,

        /// <summary>Channel4.</summary>
        Channel4,

        /// <summary>Channel5.</summary>
        Channel5,

        /// <summary>Channel6.</summary>
        Channel6,

        /// <summary>Channel7.</summary>
        Channel7,

        /// <summary>Channel8.</summary>
        Channel8,

        /// <summary>Channel9.</summary>
        Channel9,

        /// <summary>Channel10.</summary>
        Channel10,

        /// <summary>Channel11.</summary>
        Channel11,

        /// <summary>Channel13.</summary>
        Channel13,

        /// <summary>Channel14.</summary>
        Channel14,

        /// <summary>Channel15.</summary>
        Channel15,

        /// <summary>Channel16.</summary>
        Channel16,

        /// <summary>Channel17.</summary>
        Channel17,

        /// <summary>Channel18.</summary>
        Channel18,

        /// <summary>Channel19.</summary>
        Channel19,

        /// <summary>Channel20.</summary>
        Channel20,

        /// <summary>Channel21.</summary>
        Channel21,

        /// <summary>Channel22.</summary>
        Channel22,

        /// <summary>Channel23.</summary>
        Channel23,

        /// <summary>Channel24.</summary>
        Channel24,

        /// <summary>Channel25.</summary>
        Channel25,

        /// <summary>Channel26.</summary>
        Channel26,

        /// <summary>Channel27.</summary>
        Channel27,

        /// <summary>Channel28.</summary>
        Channel28,

        /// <summary>Channel29.</summary>
        Channel29,

        /// <summary>Channel30.</summary>
        Channel30,

        /// <summary>Channel31.</summary>
        Channel31,

        /// <summary>Channel32.</summary>
        Channel32,

        /// <summary>Channel33.</summary>
        Channel33,

        /// <summary>Channel34.</summary>
        Channel34,

        /// <summary>Channel35.</summary>
        Channel35
    }
}
