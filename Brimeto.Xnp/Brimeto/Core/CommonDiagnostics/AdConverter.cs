/*
 * Groups a 16-bit id, a name and an array of AdChannelData records into one value, and converts
 * that value to and from a binary stream. The write and parse methods walk the fields in the same
 * order, Id, Name, ChannelData, which lets a written record be read back. Equality is checked
 * field by field, and the == and != operators are built on Equals.
 */
namespace Brimeto.Core.CommonDiagnostics
{
    using System;
    using System.IO;
    using Brimeto.Core;
    using Brimeto.Core.SupervisorDiagnostic;
    using Brimeto.Types;
    using Brimeto.Types.Data;
    using Brimeto.Types.Devices;

    [Data]
    internal class AdConverter : DeviceValueType
    {
        private TU16 _Id;
        private TStringA _Name;
        private TArray<AdChannelData> _ChannelData;
        public const UInt16 TypeId = 0x1103;

        /// <summary>
        /// Empty Constructor
        /// </summary>
        public AdConverter()
        {
            // Starting from fresh default instances lets the serialize and compare methods run
            // right after construction, before any field is assigned.
            this._Id = new TU16();
            this._Name = new TStringA();
            this._ChannelData = new TArray<AdChannelData>();
        }
        /// <summary>
        /// Value Constructor
        /// </summary>
        public AdConverter(TU16 id, TStringA name, TArray<AdChannelData> channelData)
        {
            // The given instances are stored as they are, with no checks or copies made here.
            this._Id = id;
            this._Name = name;
            this._ChannelData = channelData;
        }

        /// <summary>
        /// Id
        /// </summary>
        public TU16 Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        /// <summary>
        /// Name
        /// </summary>
        public TStringA Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

		/// <summary>
        /// ChannelData
        /// </summary>
        public AdChannelData[] ChannelData
        {
            // The field is a TArray<AdChannelData> but the property is an AdChannelData[], so both
            // get and set rely on the conversions between those two types.
            get { return _ChannelData; }
            set { _ChannelData = value; }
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
            // Every instance hashes to 0, which stays consistent with Equals whatever the field
            // values are.
            return 0;
        }

        public override bool  Equals(object obj)
        {
            if (obj == null) return false;
            // Objects whose runtime type is not exactly AdConverter go to the base comparison.
            // Otherwise the first field that differs, checked as Id, then Name, then ChannelData,
            // makes the result false.
            if (obj.GetType() != typeof(AdConverter)) return base.Equals(obj);
            AdConverter variable = (AdConverter) obj;
            if (!this._Id.Equals(variable._Id)) return false;
            if (!this._Name.Equals(variable._Name)) return false;
            if (!this._ChannelData.Equals(variable._ChannelData)) return false;
            return true;
        }

        public static Boolean operator ==(AdConverter a, AdConverter b)
        {
            // With a null left operand, the result is true only if the right one is also null.
            // Otherwise the left operand's Equals decides, and Equals(null) returns false.
            if (!ReferenceEquals(a, null)) return a.Equals(b);
            if (!ReferenceEquals(b, null)) return false;   
            return true;
        }
        public static Boolean operator !=(AdConverter a, AdConverter b)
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
                this._Id.ToBinaryStream(writer);
                this._Name.ToBinaryStream(writer);
                this._ChannelData.ToBinaryStream(writer);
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
                // Reads back in write order. Parsed is set to Complete only after all three fields
                // unpack, and any exception marks it Failed before being rethrown unchanged.
                Globals.UnPack<TU16>(reader, out _Id);
                Globals.UnPack<TStringA>(reader, out _Name);
                Globals.UnPack<TArray<AdChannelData>>(reader, out _ChannelData);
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
