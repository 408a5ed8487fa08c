using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.WifiConfiguration
{
    /// <summary>
    /// The Wi-Fi encryption and its key.
    /// </summary>
    public interface IWifiParameterEncryption : IWifiParameter
    {
        /// <summary>
        /// Gets or sets the encryption.
        /// </summary>
        EncryptionType Encryption { get; set; }

        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        string Key { get; set; }

        /// <summary>
        /// Lists the encryptions the sensor supports.
        /// </summary>
        /// <returns>The supported encryptions.</returns>
        IEnumerable<EncryptionType> ListSupportedEncryptions();

        /// <summary>
        /// Determines whether the encryption is supported.
        /// </summary>
        /// <param name="encryption">The encryption.</param>
        /// <returns><c>true</c> if supported; otherwise, <c>false</c>.</returns>
        bool IsSupported(EncryptionType encryption);
    }
}
