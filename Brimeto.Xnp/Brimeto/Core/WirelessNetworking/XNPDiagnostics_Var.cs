/*
 * Defines five variable types. Each holds a few typed fields and writes them to, or reads them
 * from, a binary stream in a fixed field order. Every class reports a fixed VariableId, Category
 * and Func_InterfaceId through VariableType overrides and carries the [Variable] attribute.
 * Callers build an instance either empty, with non-null defaults, or from given values. They then
 * call ToBinaryStream to emit it, or ParseBinaryStream to fill it from a reader and record the
 * outcome in the inherited Parsed status. Equals compares fields one by one, the == and !=
 * operators route through it, and GetHashCode returns a constant.
 */
using System;
using System.Linq;
using Brimeto.Core.Supervisor;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.WirelessNetworking
{
    /// <summary>
    /// Wire form, in this order: the RadioFrequency enum through TrblSerializeRoot, then the
    /// channel array, then the server channel.
    /// </summary>
    [Variable]
    class Var_ChannelRange : VariableType
    {
        /// <summary>
        /// The high byte 0xFD equals 253, the value Func_InterfaceId returns in every class here;
        /// the low bytes 02 to 06 tell the five classes apart.
        /// </summary>
        public const UInt16 VariableId = 0xFD02;

        private RadioFrequency _frequency;
        private TArray<TU16> _channels;
        private TU16 _serverChannel;

        // default constructor
        public Var_ChannelRange()
        {
            // These defaults leave every field non-null, so an untouched instance can be
            // serialized or compared without a NullReferenceException; the frequency starts at
            // Invalid.
            _frequency = RadioFrequency.Invalid;
            _channels = new TArray<TU16>();
            _serverChannel = new TU16();
        }

        // parameterized constructor
        public Var_ChannelRange(RadioFrequency frequency, TArray<TU16> channels, TU16 serverChannel)
        {
            // Arguments are stored as given with no null check; a null here surfaces later as an
            // exception from Equals or ToBinaryStream, which call methods on each field.
            _frequency = frequency;
            _channels = channels;
            _serverChannel = serverChannel;
        }

        public RadioFrequency Frequency { get { return _frequency; } set { _frequency = value; } }
        /// <summary>
        /// Both directions rely on conversions between TArray&lt;TU16&gt; and TU16[] defined on
        /// TArray; this class adds no copying of its own.
        /// </summary>
        public TU16[] Channels { get { return (TU16[])_channels; } set { _channels = (TArray<TU16>)value; } }
        public TU16 ServerChannel { get { return _serverChannel; } set { _serverChannel = value; } }

        // variable properties from base
        public override UInt16 Variable_Id { get { return VariableId; } }
        /// <summary>
        /// Category is 16 here and in the credentials and network classes, but 2 in the active
        /// adapter and allowed channels classes.
        /// </summary>
        public override UInt16 Category { get { return 16; } }
        public override byte Func_InterfaceId { get { return 253; } }
        /// <summary>
        /// A constant hash keeps the rule that equal instances hash alike, whatever Equals
        /// compares; every instance gets the same value, so hashed collections put them all in one
        /// bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        /// <summary>
        /// Uses an exact GetType match, so a subclass instance goes to base.Equals instead of the
        /// field checks below; fields are compared in declaration order and the first mismatch
        /// returns false.
        /// </summary>
        public override Boolean Equals(System.Object obj)
        {
            // If parameter is null return false.
            if (obj == null)
            {
                return false;
            }

            // If parameter is of another type, defer to the base implementation.
            if (obj.GetType() != typeof(Var_ChannelRange))
            {
                return base.Equals(obj);
            }

            Var_ChannelRange p = (Var_ChannelRange)obj;
            if (!this._frequency.Equals(p._frequency))
            {
                return false;
            }

            // Whether two channel lists count as equal is decided by TArray's own Equals, not
            // here.
            if (!this._channels.Equals(p._channels))
            {
                return false;
            }
            if (!this._serverChannel.Equals(p._serverChannel))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// ReferenceEquals covers two nulls and the same instance; the casts to object below test
        /// for null without calling this operator again, which would recurse.
        /// </summary>
        public static Boolean operator ==(Var_ChannelRange a, Var_ChannelRange b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            // Both operands are non-null here, so this reaches the field comparison in Equals.
            return a.Equals(b);
        }
        public static Boolean operator !=(Var_ChannelRange a, Var_ChannelRange b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Field order must match ParseBinaryStream exactly; writing the channels before the
        /// frequency, for example, would make the reader take array bytes as the enum.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            // The catch uses a bare throw, which keeps the original stack trace, so writer errors
            // reach the caller unchanged.
            try
            {
                TrblSerializeRoot.WriteEnum<RadioFrequency>(_frequency, writer);
                _channels.ToBinaryStream(writer);
                _serverChannel.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads the fields in the order ToBinaryStream wrote them and marks Parsed Complete only
        /// after all three succeed.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                _frequency = (RadioFrequency)TrblSerializeRoot.ReadEnum<RadioFrequency>(reader);
                Globals.UnPack(reader, out _channels);
                Globals.UnPack(reader, out _serverChannel);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Fields read before the failure keep their new values: if the server channel
                // throws, _frequency and _channels already hold stream data while Parsed says
                // Failed.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// Holds a wide-string name and a password blob, serialized name first, then password.
    /// </summary>
    [Variable]
    class Var_UserCredentials : VariableType
    {
        public const UInt16 VariableId = 0xFD03;

        private TStringW _name;
        private TBlob _password;

        // default constructor
        public Var_UserCredentials()
        {
            // Empty but non-null defaults, so a new instance can be written or compared at once.
            _name = new TStringW();
            _password = new TBlob();
        }

        // parameterized constructor
        public Var_UserCredentials(TStringW name, TBlob password)
        {
            // No null check; a null name or password makes Equals and ToBinaryStream throw.
            _name = name;
            _password = password;
        }

        public TStringW Name { get { return _name; } set { _name = value; } }
        public TBlob Password { get { return _password; } set { _password = value; } }
        // variable properties from base
        public override UInt16 Variable_Id { get { return VariableId; } }
        public override UInt16 Category { get { return 16; } }
        public override byte Func_InterfaceId { get { return 253; } }
        public override int GetHashCode()
        {
            return 0;
        }
        public override Boolean Equals(System.Object obj)
        {
            // If parameter is null return false.
            if (obj == null)
            {
                return false;
            }

            // If parameter is of another type, defer to the base implementation.
            if (obj.GetType() != typeof(Var_UserCredentials))
            {
                return base.Equals(obj);
            }

            Var_UserCredentials p = (Var_UserCredentials)obj;
            // The name is compared first; a mismatch there returns false without looking at the
            // password.
            if (!this._name.Equals(p._name))
            {
                return false;
            }

            // Password equality rests on TBlob.Equals.
            if (!this._password.Equals(p._password))
            {
                return false;
            }

            return true;
        }

        public static Boolean operator ==(Var_UserCredentials a, Var_UserCredentials b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            return a.Equals(b);
        }
        public static Boolean operator !=(Var_UserCredentials a, Var_UserCredentials b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Name must precede password to line up with ParseBinaryStream.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                _name.ToBinaryStream(writer);
                _password.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // If the name unpacks but the password throws, _name keeps the new value while the
                // catch marks Parsed Failed.
                Globals.UnPack(reader, out _name);
                Globals.UnPack(reader, out _password);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// Wraps a single LinkTypeInstance, so its whole wire form is what LinkTypeInstance itself
    /// writes.
    /// </summary>
    [Variable]
    class Var_ActiveAdapter : VariableType
    {
        public const UInt16 VariableId = 0xFD04;

        private LinkTypeInstance _adapter;

        // default constructor
        public Var_ActiveAdapter()
        {
            // Non-null default so serialization and Equals work before any value is assigned.
            _adapter = new LinkTypeInstance();
        }

        // parameterized constructor
        public Var_ActiveAdapter(LinkTypeInstance adapter)
        {
            _adapter = adapter;
        }

        public LinkTypeInstance Adapter { get { return _adapter; } set { _adapter = value; } }

        // variable properties from base
        public override UInt16 Variable_Id { get { return VariableId; } }
        /// <summary>
        /// Category 2, shared with Var_AllowedChannels.
        /// </summary>
        public override UInt16 Category { get { return 2; } }
        public override byte Func_InterfaceId { get { return 253; } }
        public override int GetHashCode()
        {
            return 0;
        }
        public override Boolean Equals(System.Object obj)
        {
            // If parameter is null return false.
            if (obj == null)
            {
                return false;
            }

            // If parameter is of another type, defer to the base implementation.
            if (obj.GetType() != typeof(Var_ActiveAdapter))
            {
                return base.Equals(obj);
            }

            Var_ActiveAdapter p = (Var_ActiveAdapter)obj;
            // Equality reduces to LinkTypeInstance.Equals on the one field.
            if (!this._adapter.Equals(p._adapter))
            {
                return false;
            }

            return true;
        }
        public static Boolean operator ==(Var_ActiveAdapter a, Var_ActiveAdapter b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            return a.Equals(b);
        }
        public static Boolean operator !=(Var_ActiveAdapter a, Var_ActiveAdapter b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                _adapter.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out _adapter);
                // Parsed becomes Complete only after UnPack returns; a throw goes to the catch,
                // which sets Failed.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// Wire order is the 2.4 GHz array, then the 5 GHz array, then the regulatory domain enum;
    /// unlike Var_ChannelRange, the enum comes last.
    /// </summary>
    [Variable]
    class Var_AllowedChannels : VariableType
    {
        public const UInt16 VariableId = 0xFD05;

        private TArray<TU16> _band24GHz;
        private TArray<TU16> _band5GHz;
        private RegulatoryDomain _regulatoryDomain;

        // default constructor
        public Var_AllowedChannels()
        {
            _band24GHz = new TArray<TU16>();
            _band5GHz = new TArray<TU16>();
            // Starts at WorldWide, while Var_ChannelRange starts its enum at Invalid.
            _regulatoryDomain = RegulatoryDomain.WorldWide;
        }

        // parameterized constructor
        public Var_AllowedChannels(TArray<TU16> band24GHz, TArray<TU16> band5GHz, RegulatoryDomain regulatoryDomain)
        {
            // Both arrays and the domain are taken as given, with no null check.
            _band24GHz = band24GHz;
            _band5GHz = band5GHz;
            _regulatoryDomain = regulatoryDomain;
        }

        public TU16[] Band24GHz { get { return (TU16[])_band24GHz; } set { _band24GHz = (TArray<TU16>)value; } }
        public TU16[] Band5GHz { get { return (TU16[])_band5GHz; } set { _band5GHz = (TArray<TU16>)value; } }
        public RegulatoryDomain RegulatoryDomain { get { return _regulatoryDomain; } set { _regulatoryDomain = value; } }

        // variable properties from base
        public override UInt16 Variable_Id { get { return VariableId; } }
        public override UInt16 Category { get { return 2; } }
        public override byte Func_InterfaceId { get { return 253; } }
        public override int GetHashCode()
        {
            return 0;
        }
        public override Boolean Equals(System.Object obj)
        {
            // If parameter is null return false.
            if (obj == null)
            {
                return false;
            }

            // If parameter is of another type, defer to the base implementation.
            if (obj.GetType() != typeof(Var_AllowedChannels))
            {
                return base.Equals(obj);
            }

            Var_AllowedChannels p = (Var_AllowedChannels)obj;
            if (!this._band24GHz.Equals(p._band24GHz))
            {
                return false;
            }

            if (!this._band5GHz.Equals(p._band5GHz))
            {
                return false;
            }
            // Equals on an enum compares the underlying values.
            if (!this._regulatoryDomain.Equals(p._regulatoryDomain))
            {
                return false;
            }

            return true;
        }
        public static Boolean operator ==(Var_AllowedChannels a, Var_AllowedChannels b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            return a.Equals(b);
        }
        public static Boolean operator !=(Var_AllowedChannels a, Var_AllowedChannels b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The two arrays are written back to back, so the reader tells them apart only by
                // each array's own encoding.
                _band24GHz.ToBinaryStream(writer);
                _band5GHz.ToBinaryStream(writer);
                TrblSerializeRoot.WriteEnum<RegulatoryDomain>(_regulatoryDomain, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out _band24GHz);
                Globals.UnPack(reader, out _band5GHz);
                // Read last to match its position in ToBinaryStream.
                _regulatoryDomain = (RegulatoryDomain)TrblSerializeRoot.ReadEnum<RegulatoryDomain>(reader);
                Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                // A throw while reading the 5 GHz array leaves _band24GHz already replaced with
                // stream data.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// Pairs a TS8 network number with a TU8 lockout key, written in that order with no other
    /// framing added here.
    /// </summary>
    [Variable]
    class Var_CirronetNetwork : VariableType
    {
        public const UInt16 VariableId = 0xFD06;

        private TS8 _networkNumber;
        private TU8 _lockoutKey;

        // default constructor
        public Var_CirronetNetwork()
        {
            // Non-null defaults, so a fresh instance can be written or compared at once.
            _networkNumber = new TS8();
            _lockoutKey = new TU8();
        }

        // parameterized constructor
        public Var_CirronetNetwork(TS8 networkNumber, TU8 lockoutKey)
        {
            // Values are stored as passed; a null later throws from Equals or ToBinaryStream.
            _networkNumber = networkNumber;
            _lockoutKey = lockoutKey;
        }

        public TS8 NetworkNumber { get { return _networkNumber; } set { _networkNumber = value; } }
        public TU8 LockoutKey { get { return _lockoutKey; } set { _lockoutKey = value; } }
        // variable properties from base
        public override UInt16 Variable_Id { get { return VariableId; } }
        /// <summary>
        /// Category 16, the same as Var_ChannelRange and Var_UserCredentials.
        /// </summary>
        public override UInt16 Category { get { return 16; } }
        public override byte Func_InterfaceId { get { return 253; } }
        public override int GetHashCode()
        {
            return 0;
        }
        public override Boolean Equals(System.Object obj)
        {
            // If parameter is null return false.
            if (obj == null)
            {
                return false;
            }

            // If parameter is of another type, defer to the base implementation.
            if (obj.GetType() != typeof(Var_CirronetNetwork))
            {
                return base.Equals(obj);
            }

            Var_CirronetNetwork p = (Var_CirronetNetwork)obj;
            // The network number is checked before the lockout key; the first mismatch returns
            // false.
            if (!this._networkNumber.Equals(p._networkNumber))
            {
                return false;
            }

            if (!this._lockoutKey.Equals(p._lockoutKey))
            {
                return false;
            }

            return true;
        }
        public static Boolean operator ==(Var_CirronetNetwork a, Var_CirronetNetwork b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            return a.Equals(b);
        }
        public static Boolean operator !=(Var_CirronetNetwork a, Var_CirronetNetwork b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Must stay in step with ParseBinaryStream, which reads the network number first.
                _networkNumber.ToBinaryStream(writer);
                _lockoutKey.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // If the lockout key fails after the network number is read, _networkNumber keeps
                // the new value while Parsed is set to Failed.
                Globals.UnPack(reader, out _networkNumber);
                Globals.UnPack(reader, out _lockoutKey);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
