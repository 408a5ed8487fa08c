using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// Data type carried on the supervisor diagnostic interface; Type_Id must stay equal to TypeId,
    /// 65029, since both are fixed separately.
    /// </summary>
    [Data]
    internal class NetworkAdapterInfo : DeviceValueType
    {
        /// <summary>
        /// The order of these fields is the wire order used by both ToBinaryStream and
        /// ParseBinaryStream.
        /// </summary>
        private TStringA _Name;
        private TStringW _FriendlyName;
        private TStringW _Description;
        private TArray<TU8> _MediaAccessControl;
        private TU32 _TcpIpAddress;
        private TU32 _TcpIpMask;
        private TU32 _Gateway;
        private TU32 _Flags;
    
        /// <summary>TypeId for NetworkAdapterInfo</summary>
        public const ushort TypeId = 65029;
    
        #region Constructors
        /// <summary>
        /// DriverId TypeId for NetworkAdapterInfo (default).
        /// </summary>
        public NetworkAdapterInfo()
        {
            // Every field starts as an empty instance so Equals and ToBinaryStream can be called
            // on a default object.
            _Name = new TStringA();
            _FriendlyName = new TStringW();
            _Description = new TStringW();
            _MediaAccessControl = new TArray<TU8>();
            _TcpIpAddress = new TU32();
            _TcpIpMask = new TU32();
            _Gateway = new TU32();
            _Flags = new TU32();
        }
    
        /// <summary>
        /// Initializes a new instance of NetworkAdapterInfo
        /// </summary>
        #pragma warning disable 1591
public NetworkAdapterInfo( TStringA name, TStringW friendlyName, TStringW description, TArray<TU8> mediaAccessControl, TU32 tcpIpAddress, TU32 tcpIpMask, TU32 gateway, TU32 flags)
    #pragma warning restore 1591
        {
                    // Arguments are stored as given, with no null checks, so a null argument fails
                    // later in Equals or ToBinaryStream.
                    _Name = name;
                _FriendlyName = friendlyName;
                _Description = description;
                _MediaAccessControl = mediaAccessControl;
                _TcpIpAddress = tcpIpAddress;
                _TcpIpMask = tcpIpMask;
                _Gateway = gateway;
                _Flags = flags;
        }
    
        #endregion Constructors
    
        #region Properties
        /// <summary>
        /// Gets and sets the TStringA Name field
        /// </summary>
                public TStringA Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
    
        /// <summary>
        /// Gets and sets the TStringW FriendlyName field
        /// </summary>
        public TStringW FriendlyName
        {
            get { return _FriendlyName; }
            set { _FriendlyName = value; }
        }
    
        /// <summary>
        /// Gets and sets the TStringW Description field
        /// </summary>
        public TStringW Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
    
        /// <summary>
        /// Gets and sets the TArray&lt;TU8&gt; MediaAccessControl field
        /// </summary>
        public TU8[] MediaAccessControl
        {
            // Converts between the stored TArray and a plain TU8 array on each access, so callers
            // work with an array rather than the wrapper.
            get { return (TU8[])_MediaAccessControl; }
            set { _MediaAccessControl = (TArray<TU8>)value; }
        }
    
        /// <summary>
        /// Gets and sets the TU32 TcpIpAddress field
        /// </summary>
                public TU32 TcpIpAddress
        {
            get { return _TcpIpAddress; }
            set { _TcpIpAddress = value; }
        }
    
        /// <summary>
        /// Gets and sets the TU32 TcpIpMask field
        /// </summary>
        public TU32 TcpIpMask
        {
            get { return _TcpIpMask; }
            set { _TcpIpMask = value; }
        }
    
        /// <summary>
        /// Gets and sets the TU32 Gateway field
        /// </summary>
                public TU32 Gateway
        {
            get { return _Gateway; }
            set { _Gateway = value; }
        }
    
        /// <summary>
        /// Gets and sets the TU32 Flags field
        /// </summary>
                public TU32 Flags
        {
            get { return _Flags; }
            set { _Flags = value; }
        }
    
        /// <summary>Gets the Type_Id for NetworkAdapterInfo</summary>
        public override ushort Type_Id { get { return TypeId; } } 
    
        #endregion Properties
    
        #region Overrides
        /// <summary> 
        /// Serves as a hash function for a particular type. 
        /// </summary> 
        public override int GetHashCode()
        {
                    // Every instance hashes to 0, which keeps equal objects on equal hashes
                    // whatever fields change, at the cost of hash lookups that all collide.
                    unchecked
        { return 0; }

            
        }
        
        /// <summary>
        /// Overriden Equals function
        /// </summary>
        /// <param name="obj"> the instance of the NetworkAdapterInfo structure to compare with</param>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Only an exact NetworkAdapterInfo is compared field by field; any other type,
            // including a subclass, goes to the base comparison.
            if (obj.GetType() != typeof(NetworkAdapterInfo))
            {
                return base.Equals(obj);
            }
    
            #pragma warning disable 0219 //disable unused variable warning
            NetworkAdapterInfo compareTo = (NetworkAdapterInfo)obj;
            #pragma warning restore 0219
    
            // Fields are compared in declaration order and the first mismatch returns false.
            if ( this._Name.Equals(compareTo._Name) == false ) { return false; } 
    
            if ( this._FriendlyName.Equals(compareTo._FriendlyName) == false ) { return false; } 
    
            if ( this._Description.Equals(compareTo._Description) == false ) { return false; } 
    
            if ( this._MediaAccessControl.Equals(compareTo._MediaAccessControl) == false ) { return false; } 
    
            if ( this._TcpIpAddress.Equals(compareTo._TcpIpAddress) == false ) { return false; } 
    
            if ( this._TcpIpMask.Equals(compareTo._TcpIpMask) == false ) { return false; } 
    
            if ( this._Gateway.Equals(compareTo._Gateway) == false ) { return false; } 
    
            if ( this._Flags.Equals(compareTo._Flags) == false ) { return false; } 
    
            return true;
        }
    
        /// <summary>
        /// Compares for ==
        /// </summary>
        /// <param name="a"> left side of expression</param>
        /// <param name="b"> right side of expression</param>
        public static bool operator ==(NetworkAdapterInfo a, NetworkAdapterInfo b)
        {
            // Two nulls are equal; a null left side against a non-null right side is not equal.
            if ((((object)a == null) || ((object)b == null)) == true)
            {
                if (((object)a == null) && ((object)b == null))
                {
                    return true;
                }
            }
            if ((object)a == null)
            {
                return false;
            }
            // A non-null left side hands a possibly null right side to Equals, which returns false
            // for null.
            return a.Equals(b);
        }
        
        /// <summary>
        /// Compares for !=
        /// </summary>
        /// <param name="a"> left side of expression</param>
        /// <param name="b"> right side of expression</param>
        public static bool operator !=(NetworkAdapterInfo a, NetworkAdapterInfo b)
        {
            return !(a == b);
        }
        #endregion Overrides
        
        #region Serialization
        /// <summary>
        /// Packs a NetworkAdapterInfo into a binary stream to transport across a remote or other connection.
        /// </summary>
        /// <param name="writer">  BinaryWriter to stream the serialized NetworkAdapterInfo into. </param>
        public override void ToBinaryStream( BinaryWriter writer )
        {
            try
                {
            // Writes the fields in the same order ParseBinaryStream reads them; changing either
            // order alone breaks the format.
            _Name.ToBinaryStream(writer);
            _FriendlyName.ToBinaryStream(writer);
            _Description.ToBinaryStream(writer);
            _MediaAccessControl.ToBinaryStream(writer);
            _TcpIpAddress.ToBinaryStream(writer);
            _TcpIpMask.ToBinaryStream(writer);
            _Gateway.ToBinaryStream(writer);
            _Flags.ToBinaryStream(writer);
    
            }
            catch (Exception)
            {
                    // The exception is rethrown as it is, and any bytes already written stay in
                    // the writer.
                    throw;
            }
        }
    
        /// <summary>
        /// Serialize this object, NetworkAdapterInfo, from the binary stream to this instance.
        /// </summary>
        /// <param name="reader"> BinaryReader to serialize from. </param>
        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            try
            {
                #pragma warning disable 0219 //disable unused variable warning
    
            // Reads each field in write order; count is not used to bound the read.
            Globals.UnPack<TStringA>(reader, out _Name);
            Globals.UnPack<TStringW>(reader, out _FriendlyName);
            Globals.UnPack<TStringW>(reader, out _Description);
            Globals.UnPack<TArray<TU8>>(reader, out _MediaAccessControl);
            Globals.UnPack<TU32>(reader, out _TcpIpAddress);
            Globals.UnPack<TU32>(reader, out _TcpIpMask);
            Globals.UnPack<TU32>(reader, out _Gateway);
            Globals.UnPack<TU32>(reader, out _Flags);
    
            #pragma warning restore 0219
    
            // Parsed is set to Complete only after every field has been read.
            Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // A failed read marks the object Failed before rethrowing, so fields may be partly
                // overwritten.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion Serialization
    }

}
