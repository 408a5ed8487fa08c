using System;
using System.IO;
using System.ComponentModel;
using System.Linq;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.Supervisor;

namespace Brimeto.Core.WirelessNetworking
{
    //Id: 64769 / 0xFD41 / 253 : 65
    #region NetworkInfo Variable


    /// <summary>
    /// Specifies the information about a wireless network.
    /// </summary>
    [Variable]
    internal class Var_NetworkInfo : VariableType
    {
         /// <summary>
        /// Service Set Identifier
        /// </summary>
        private TStringW _ssid;

        /// <summary>
        /// Network type being infrastructure or Ad Hoc
        /// </summary>
        private NetworkType _networkType;

        /// <summary>
        /// Encryption type
        /// </summary>
        private EncryptionType _encryption;

        /// <summary>
        /// Authentication mode being Open, or Closed
        /// </summary>
        private AuthenticationMode _authentication;

        /// <summary>
        /// Encryption key (64 or 128 bit data)
        /// </summary>
        private TStringW _key;

        /// <summary>
        /// Type of key passphrase text is being saved.
        /// </summary>
        private KeyPhraseType _keyType;
        /// <summary>
        /// Id of the Class.
        /// </summary> 
        public const UInt16 VariableId = 64769;

        #region Constructors

        /// <summary>
        /// Constructs <see cref="Var_NetworkInfo"/>
        /// </summary>
        public Var_NetworkInfo()
        {
            // Enum fields start at Invalid so that an unset value can be told apart from a chosen
            // one; the key type defaults to Text instead.
            _ssid = new TStringW();
            _networkType = NetworkType.Invalid;
            _encryption = EncryptionType.Invalid;
            _authentication = AuthenticationMode.Invalid;
            _key = new TStringW();
            _keyType = KeyPhraseType.Text;
        }

        /// <summary>
        /// Constructs a <see cref="Var_NetworkInfo"/> with 
        /// all the parameters of the Class.
        /// </summary>
        public Var_NetworkInfo(TStringW ssid, NetworkType netType, EncryptionType encryption, AuthenticationMode authentication, TStringW key, KeyPhraseType keyType)
        {
            // The TStringW references are stored without copying and are not null-checked; a null
            // one makes ToBinaryStream and Equals throw.
            _ssid = ssid;
            _networkType = netType;
            _encryption = encryption;
            _authentication = authentication;
            _key = key;
            _keyType = keyType;
        }

        #endregion

        #region Public Accessors

        /// <summary>
        /// Service Set Identifier
        /// </summary>
        public TStringW Ssid
        {
            get { return _ssid; }
            set { _ssid = value; }
        }

        /// <summary>
        /// Network type being infrastructure or Ad Hoc
        /// </summary>
        public NetworkType NetType
        {
            get { return _networkType; }
            set { _networkType = value; }
        }

        /// <summary>
        /// Encryption type
        /// </summary>
        public EncryptionType Encryption
        {
            get { return _encryption; }
            set { _encryption = value; }
        }

        /// <summary>
        /// Authentication mode being Open, or Closed
        /// </summary>
        public AuthenticationMode Authentication
        {
            get { return _authentication; }
            set { _authentication = value; }
        }

        /// <summary>
        /// Encryption key (64 or 128 bit data)
        /// </summary>
        public TStringW Key
        {
            get { return _key; }
            set { _key = value; }
        }

        /// <summary>
        /// Type of key passphrase text is being saved.
        /// </summary>
        public KeyPhraseType KeyType
        {
            get { return _keyType; }
            set { _keyType = value; }
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Writes the contents of this variable type to the specified stream.
        /// </summary>
        /// <param name="writer">
        /// <para>Type: <see cref="System.IO.BinaryWriter"/></para>
        /// <para>The stream to write the data to.</para>
        /// </param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Field order on the wire is ssid, network type, encryption, authentication, key,
                // key type; ParseBinaryStream reads in exactly this order, so change both
                // together.
                _ssid.ToBinaryStream(writer);
                // Boxing to object matches the WriteEnum parameter type.
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<NetworkType>((object)_networkType, writer);
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<EncryptionType>((object)_encryption, writer);
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<AuthenticationMode>((object)_authentication, writer);
                _key.ToBinaryStream(writer);
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<KeyPhraseType>((object)_keyType, writer);
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Reads data from stream into this variable type.
        /// </summary>
        /// <param name="reader">
        /// <para>Type: <see cref="System.IO.BinaryReader"/></para>
        /// <para>The stream from which to read the data.</para>
        /// </param>
        /// <param name="count">Size of data to be read</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads in the same order as ToBinaryStream; reordering these lines would shift
                // every later field.
                Globals.UnPack(reader, out _ssid);
                _networkType = (NetworkType)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<NetworkType>(reader);
                _encryption = (EncryptionType)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<EncryptionType>(reader);
                _authentication = (AuthenticationMode)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<AuthenticationMode>(reader);
                Globals.UnPack(reader, out _key);
                _keyType = (KeyPhraseType)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<KeyPhraseType>(reader);
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Fields read before the failure keep their new values; only Parsed shows the
                // object is incomplete.
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Ids of Variable and Category
        /// </summary>
        public override UInt16 Variable_Id
        {
            get
            {
                // 64769 is 0xFD41: interface 253 (0xFD) in the high byte and 65 (0x41) in the low
                // byte, so it must stay consistent with Func_InterfaceId and VariableId.
                return VariableId;
            }
        }
        /// <summary>
        /// Category
        /// </summary>
        public override UInt16 Category
        {
            get
            {
                return 16;
            }
        }


        /// <summary>
        /// Interface Id to which this class belongs
        /// </summary>      
        public override Byte Func_InterfaceId
        {
            get
            {
                return 253;
            }
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns> 
        /// <para>Type: <see cref="System.Int32"/></para>
        /// <para> a 32-bit signed integer that  is the hash code for this instance.</para>
        /// </returns>
        public override int GetHashCode()
        {
            // The constant 0 keeps the hash consistent with the field-wise Equals, because equal
            // objects always get the same hash; every instance lands in the same hash bucket.
            return 0;
        }

        /// <summary>
        /// Determines whether the specified Object is equal to the current Object.
        /// </summary>
        /// <param name="obj">
        /// <para>Type: <see cref="System.Object"/></para>
        /// <para>The Object to compare with the current Object.</para>
        /// </param>
        /// <returns> 
        /// <para>Type: <see cref="System.Boolean"/></para>
        /// <para>true if the specified Object is equal to the current Object; otherwise, false.</para>
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // For any other type, including subclasses, the result comes from base.Equals rather
            // than from comparing fields.
            if (obj.GetType() != typeof(Var_NetworkInfo))
                return base.Equals(obj);
            Var_NetworkInfo objToCmp = (Var_NetworkInfo)obj;
            // Fields are compared in wire order, and the first difference returns false; the key
            // takes part, so two entries for the same SSID with different keys are not equal.
            if (!_ssid.Equals(objToCmp._ssid))
            {
                return false;
            }
            if (!_networkType.Equals(objToCmp._networkType))
            {
                return false;
            }
            if (!_encryption.Equals(objToCmp._encryption))
            {
                return false;
            }
            if (!_authentication.Equals(objToCmp._authentication))
            {
                return false;
            }
            if (!_key.Equals(objToCmp._key))
            {
                return false;
            }
            if (!_keyType.Equals(objToCmp._keyType))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Determines whether both the given Var_NetworkInfo instances are both
        /// equal. (Calls the Equals method.)
        /// </summary>
        /// <param name="a">Type: <see cref="Var_NetworkInfo"/>, first instance to compare.</param>
        /// <param name="b">Type: <see cref="Var_NetworkInfo"/>, second instance to compare.</param>
        /// <returns> 
        /// <para>true if both instances are equal; false otherwise.</para>
        /// </returns>
        public static bool operator ==(Var_NetworkInfo a, Var_NetworkInfo b)
        {
            // If both are null, return true.
            if (((object)a == null) && ((object)b == null))
            {
                return true;
            }
            // If only the first is null, return false.
            if ((object)a == null)
            {
                return false;
            }
            // Here a is not null, so Equals handles a null b by returning false.
            return a.Equals(b);
        }

        /// <summary>
        /// Determines whether both the given Var_NetworkInfo instances are both not
        /// equal. (Calls the Equals method.)
        /// </summary>
        /// <param name="a">Type: <see cref="Var_NetworkInfo"/>, first instance to compare.</param>
        /// <param name="b">Type: <see cref="Var_NetworkInfo"/>, second instance to compare.</param>
        /// <returns> 
        /// <para>true if both instances are not equal; false otherwise.</para>
        /// </returns>
        public static bool operator !=(Var_NetworkInfo a, Var_NetworkInfo b)
        {
            // Defined through == so the two operators cannot disagree.
            return !(a == b);
        }
    }
    #endregion
}
