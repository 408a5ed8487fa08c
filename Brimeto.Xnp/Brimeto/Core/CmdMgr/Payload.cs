/*
 * Holds an 8-bit interface id, a 32-bit payload type id and a blob, and converts them to and from
 * a binary stream. ToBinaryStream writes the fields in a fixed order and ParseBinaryStream reads
 * them back in the same order, so the two methods must stay in step for a written value to
 * round-trip. Equality compares the three fields one by one, and the == and != operators build on
 * Equals after dealing with null operands.
 */
namespace Brimeto.Core.CmdMgr
{
	using Brimeto.Types.Data;
	using Brimeto.Types.Devices;
	using Brimeto.Core;
	using Brimeto.Types;
	using System;
	using System.IO;

	[Data]
	internal class Payload : DeviceValueType
	{
		private TU8 _InterfaceId;
		private TU32 _PayloadTypeId;
		private TBlob _PayloadData;
		public const ushort TypeId = 0xFB01;

		/// <summary>
		/// Empty Constructor
		/// </summary>
		public Payload()
		{
			// Each field starts as a fresh default instance, so ToBinaryStream and Equals can run
			// before any value is set.
			this._InterfaceId = new TU8();
			this._PayloadTypeId = new TU32();
			this._PayloadData = new TBlob();
		}
		/// <summary>
		/// Value Constructor
		/// </summary>
		public Payload(TU8 interfaceId, TU32 payloadTypeId, TBlob payloadData)
		{
			this._InterfaceId = interfaceId;
			this._PayloadTypeId = payloadTypeId;
			this._PayloadData = payloadData;
		}

	
		/// <summary>
		/// InterfaceId
		/// </summary>
		public TU8 InterfaceId
		{
			get { return _InterfaceId; }
			set { _InterfaceId = value; }
		}

		/// <summary>
		/// PayloadTypeId
		/// </summary>
		public TU32 PayloadTypeId
		{
			get { return _PayloadTypeId; }
			set { _PayloadTypeId = value; }
		}

        /// <summary>
        /// PayloadData
        /// </summary>
        public TBlob PayloadData
        {
            get { return _PayloadData; }
            set { _PayloadData = value; }
        }

        /// <summary>
        /// Property that gets the Type_Id
        /// </summary>
        public override UInt16 Type_Id
        {
            get { return TypeId; }
        }

        #region Equality members
        public override int GetHashCode()
        {
            // A constant hash always agrees with Equals, since any two equal instances get the
            // same value.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // An object of any other runtime type, a subclass included, goes to the base class
            // comparison instead of the field checks.
            if (obj.GetType() != typeof(Payload)) return base.Equals(obj);
            Payload variable = (Payload) obj;
            if (!this._InterfaceId.Equals(variable._InterfaceId)) return false;
            if (!this._PayloadTypeId.Equals(variable._PayloadTypeId)) return false;
            if (!this._PayloadData.Equals(variable._PayloadData)) return false;
            return true;
        }

        public static Boolean operator ==(Payload a, Payload b)
        {
            // Traced cases: a non-null and b null gives a.Equals(null), which returns false; a
            // null and b non-null gives false; both null gives true.
            if (!ReferenceEquals(a, null)) return a.Equals(b);
            if (!ReferenceEquals(b, null)) return false;   
            return true;
        }
        public static Boolean operator !=(Payload a, Payload b)
        {
            return !(a == b);
        }
        #endregion
        /// <summary>
        /// Writes the binary stream.
        /// </summary>
        /// <param name="writer"> The writer. </param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
			try
			{
				this._InterfaceId.ToBinaryStream(writer);
				this._PayloadTypeId.ToBinaryStream(writer);
                this._PayloadData.ToBinaryStream(writer);
            }
			catch (Exception)
			{
                throw;
			}
        }
        
        /// <summary>
        /// Parses the binary stream.
        /// </summary>
        /// <param name="reader"> The reader. </param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Fields are read in write order. Parsed becomes Complete only after all three
                // reads succeed. A failure marks it Failed and rethrows, and any field read before
                // the failure keeps its new value.
                Globals.UnPack<TU8>(reader, out _InterfaceId);
                Globals.UnPack<TU32>(reader, out _PayloadTypeId);
                Globals.UnPack<TBlob>(reader, out _PayloadData);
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
