/*
 * Holds one one-wire cache entry as three values (an address, a blob of data and a position) and
 * moves it to and from a binary stream. ToBinaryStream writes the fields in the order address,
 * data, position, and ParseBinaryStream reads them back in that same order, so the two methods
 * must be changed together to keep the layout matching. Equality compares the three fields one by
 * one. The == and != operators handle null and then route through Equals.
 */
namespace Brimeto.Core.OneWireManagement
{
	using System;
	using System.IO;
	using Brimeto.Types;
	using Brimeto.Types.Devices;

    using TU64 = Brimeto.Types.TU64;
    using TU32 = Brimeto.Types.TU32;

    /// <summary>
    /// Marked with the Data attribute; Type_Id reports TypeId 0x1801 for every instance.
    /// </summary>
    [Brimeto.Types.Data]
    internal class OneWireCacheData : DeviceValueType
    {
        private TU64 address;
        private TBlob data;
        private TU32 position;

        /// <summary>
        /// The TypeId of this specific class
        /// </summary>
		public const ushort TypeId = 0x1801;

        /// <summary>
        /// Constructor
        /// </summary>
		public OneWireCacheData()
		{
			// Each field starts as a fresh default value, so a default-constructed entry can be
			// serialized or compared straight away.
			address = new TU64();
			data = new TBlob();
			position = new TU32();
		}

        /// <summary>
        /// Initializing Constructor
        /// </summary>
        public OneWireCacheData( TU64 address, TBlob data, TU32 position )
        {
            // Arguments are stored as given, with no range or null checks.
            this.address = address;
            this.data = data;
            this.position = position;
        }

        public TU64 Address
        {
            get
            {
                return address;
            }
            set
            {
                address = value;
            }
        }

        public TBlob Data
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
            }
        }

        public TU32 Position
        {
            get
            {
                return position;
            }
            set
            {
                position = value;
            }
		}

        public override ushort Type_Id { get { return TypeId; } }

        /// <summary>
        /// Every instance returns the same hash code, which stays consistent with Equals however
        /// the settable fields change later.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals( object obj )
        {
            if ( object.ReferenceEquals( null, obj ) )
                return false;

            // An object of any other type, including a subclass, is judged by the base class
            // Equals rather than field by field.
            if ( obj.GetType() != typeof( OneWireCacheData ) )
                return base.Equals( obj );

            OneWireCacheData value = (OneWireCacheData) obj;

            // Fields are compared in declaration order and the first mismatch ends the check; for
            // example, equal addresses with different data return false without looking at
            // position.
            if ( !this.address.Equals( value.address ) )
                return false;

            if ( !this.data.Equals( value.data ) )
                return false;

            if ( !this.position.Equals( value.position ) )
                return false;

            return true;
        }

        public static bool operator ==( OneWireCacheData a, OneWireCacheData b )
        {
            // Two null references compare equal, and a null left side never equals a non-null
            // right side; otherwise the result comes from Equals on a.
            if ( object.ReferenceEquals( null, a ) )
                return object.ReferenceEquals( null, b );

            return a.Equals( b );
        }

        public static bool operator !=( OneWireCacheData a, OneWireCacheData b )
        {
            return !( a == b );
        }

        /// <summary>
        /// Serialize this instance into a binary stream
        /// </summary>
        public override void ToBinaryStream( BinaryWriter writer )
        {
            try
            {
                address.ToBinaryStream( writer );
                data.ToBinaryStream( writer );
                position.ToBinaryStream( writer );
            }
            catch ( System.Exception )
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads follow the order ToBinaryStream writes; Parsed becomes Complete only after
                // all three values are unpacked.
                Globals.UnPack(reader, out address);
                Globals.UnPack(reader, out data);
                Globals.UnPack(reader, out position);
                Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                // Any failure while unpacking marks the entry Failed and rethrows the original
                // exception, though fields read before the failure may already hold new values.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
