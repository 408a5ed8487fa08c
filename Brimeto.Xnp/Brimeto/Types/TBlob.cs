/*
 * Wraps a byte array as a protocol data type, serialized as a TU32 length prefix followed by the
 * raw bytes. Setting Data also refreshes the inherited size field through CalculateSize. A blob
 * can also be filled from a hex string, and any leading bracketed part such as the length prefix
 * that ToString writes is dropped first. Blobs compare and hash by content.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace Brimeto.Types
{
    [DebuggerDisplay("Value = {data}")]
    [TypeConverter(typeof(TypeConverter))]

    [Data]
    class TBlob : TrblType, ITrblTypeParseString
    {
        #region Proteced Data
        protected byte[] data;

        #endregion
        #region Public Properties

        [XmlIgnore]
        public int Length { get { return (data != null) ? data.Length : 0; } }

        [XmlIgnore]
        public override ushort Type_Id { get { return Globals.TypeId_TBlob; } }

        [XmlIgnore]
        public override Type SystemType { get { return typeof(byte[]); } }
        #endregion
        #region Public Data
        [XmlArray("Value")]
        public byte[] Data
        {
            get { return data; }
            // Stores the caller's array without copying, so later changes to that array change the
            // blob.
            set { data = value; CalculateSize(); }
        }
        #endregion
        #region Public Constructors
        public TBlob() : base(0L) { }

        public TBlob(int size) : base(0L) { Data = new byte[size]; }

        public TBlob(Byte[] data) : base(0L) { Data = data; }

        /// <summary>
        /// Reads count bytes starting at the absolute offset index, then restores the original
        /// position, so the caller's read position is left where it was.
        /// </summary>
        public TBlob(System.IO.MemoryStream stream, int index, int count) : base(0L)
        {
            long locator = stream.Position;
            stream.Seek(index, SeekOrigin.Begin);
            Data = new byte[count];
            stream.Read(Data, 0, count);
            stream.Seek(locator, SeekOrigin.Begin);
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Hides the base CalculateSize with new. It returns 0 for null Data; otherwise it stores
        /// the array length in m_nSizeInBytes and returns it.
        /// </summary>
        public new long CalculateSize()
        {
            return (Data == null) ? 0 : (m_nSizeInBytes = Data.Length);
        }
        #endregion
        #region Public Static Methods
        public static new TBlob FromBinaryStream(BinaryReader reader)
        {
            TBlob retVal;
            Globals.UnPack(reader, out retVal);
            return retVal;
        }
        #endregion
        #region ITrblTypeParseString Interface
        public override void ParseString(string sValue)
        {
            try
            {
                // Drops everything up to and including the first ']', so "[0000000a] ..." loses
                // its prefix before hex conversion. Any failure, including a null input, is
                // rethrown as ArgumentException with the original as the inner exception.
                Data = HexConverter.GetBytes((sValue.Contains("]")) ? sValue.Remove(0, sValue.IndexOf(']') + 1) : sValue);
            }
            catch(Exception ex)
            {
                throw new ArgumentException("Could not parse the input string", ex);
            }
        }

        #endregion
        #region ITrblTypeSerialize Interface
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Null is written as a zero length, so after a round trip through ParseBinaryStream it
            // comes back as an empty array, not null.
            if (data == null)
            {
                writer.Write((int)(TU32)0);
                return;
            }

            writer.Write((int)(TU32)data.Length);

            writer.Write(data);
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            TU32 length = new TU32();

            length.ParseBinaryStream(reader, 1);

            int len = (int)length;

            // If the stream holds fewer bytes than announced, ReadBlock returns a shorter array
            // rather than throwing.
            Data = ReadBlock(reader, len);
        }

        private static byte[] ReadBlock(BinaryReader reader, int count)
        {
            // A count of up to 81920 is read in a single call. Larger counts are gathered chunk by
            // chunk in a MemoryStream, stopping early when a read returns nothing.
            const int chunkSize = 81920;

            if (count <= chunkSize)
                return reader.ReadBytes(count);

            using (MemoryStream buffer = new MemoryStream())
            {
                while (count > 0)
                {
                    byte[] chunk = reader.ReadBytes(Math.Min(count, chunkSize));
                    if (chunk.Length == 0)
                        break;
                    buffer.Write(chunk, 0, chunk.Length);
                    count -= chunk.Length;
                }
                return buffer.ToArray();
            }
        }

        #endregion
        #region Overrides

        public override string ToString()
        {
            // Length is formatted as eight hex digits, so a 10-byte blob starts with "[0000000a]".
            return string.Format("[{0:x8}] {1}", Length, HexConverter.ToString(data, " ", ""));
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return base.Equals(obj);

            TBlob other = obj as TBlob;

            if (other != null) return this.data.SequenceEqual(other.data);

            if (obj is byte[]) return this.data.SequenceEqual((byte[])obj);

            return base.Equals(obj);
        }

        /// <summary>
        /// Polynomial hash over each byte with multiplier 31, wrapping on overflow. For example,
        /// bytes {1, 2} give (0 * 31 + 1) * 31 + 2 = 33. Null data hashes to 0.
        /// </summary>
        public override int GetHashCode()
        {
            if (data == null) return 0;
            unchecked
            {
                int hash = 0;
                foreach (byte b in data) hash = hash * 31 + b;
                return hash;
            }
        }

        /// <summary>
        /// Handles a null left side first, then defers to Equals(object), which compares contents.
        /// </summary>
        public static bool operator ==(TBlob a, TBlob b)
        {
            if (ReferenceEquals(a, null)) return ReferenceEquals(b, null);

            return a.Equals((object)b);
        }

        public static bool operator !=(TBlob a, TBlob b)
        {
            if (ReferenceEquals(a, null)) return !ReferenceEquals(b, null);

            return !a.Equals((object)b);
        }

        /// <summary>
        /// Returns the internal array itself, not a copy. The explicit conversion the other way
        /// likewise wraps the given array without copying it.
        /// </summary>
        public static implicit operator byte[](TBlob other) { return other.data; }
        public static explicit operator TBlob(Byte[] other) { return new TBlob(other); }
        #endregion
    }
}
