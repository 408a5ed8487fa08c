/*
 * Holds the selected encryption type and key together with the encryption types the device
 * supports, all set by the creator. The constructor and setters store values without checking that
 * the type is in the supported set or that the key suits the type. Null or empty keys are
 * accepted, so validation is left to callers and consumers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.WifiConfiguration;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.WifiConfiguration
{
    public class WifiParameterEncryption : IWifiParameterEncryption
    {
        /// <summary>
        /// Stored by reference without copying. A lazy sequence is re-enumerated by every
        /// ListSupportedEncryptions and IsSupported call.
        /// </summary>
        private readonly IEnumerable<EncryptionType> _encryptions;
        private EncryptionType _encryption;
        private string _key;

        public WifiParameterEncryption(IEnumerable<EncryptionType> supportedEncryptions, EncryptionType encryption, string key)
        {
            this._encryptions = supportedEncryptions;
            Encryption = encryption;
            Key = key;
        }

        public WifiParameterType Type
        {
            get { return WifiParameterType.Encryption; }
        }

        public IEnumerable<EncryptionType> ListSupportedEncryptions()
        {
            return _encryptions;
        }

        public bool IsSupported(EncryptionType encryption)
        {
            // Linear search over the stored sequence. A null sequence makes Contains throw
            // ArgumentNullException.
            return _encryptions.Contains(encryption);
        }

        public EncryptionType Encryption
        {
            get { return _encryption; }
            set { _encryption = value; }
        }

        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }
    }
}
