namespace Brimeto.Brasatec.Interfaces.WifiConfiguration
{
    /// <summary>
    /// The encryption of the Wi-Fi network.
    /// </summary>
    public enum EncryptionType
    {
        /// <summary>
        /// No encryption.
        /// </summary>
        None,

        /// <summary>
        /// WEP encryption.
        /// </summary>
        Wep
    }
}
