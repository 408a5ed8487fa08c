/*
 * A list of protocol items that writes itself as an element count followed by each element's own
 * serialized form, and reads back through a TU32 count. Elements are default-constructed and then
 * asked to parse themselves. Only elements implementing ITrblTypeSerialize consume bytes. Parsed
 * records whether the last parse finished or threw. Equality compares elements in order, and
 * implicit conversions copy to and from plain arrays.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Brimeto.Types
{
    [TypeConverter(typeof(TypeConverter))]
    class TArray<T> : List<T>, ITrblTypeSerialize
        where T : class, new()
    {
        #region Public Constructors

        public TArray() : base() { }

        public TArray(int capacity) : base(capacity) { }

        /// <summary>
        /// Uses the array length as the capacity; a null array gives an empty list rather than
        /// throwing.
        /// </summary>
        public TArray(T[] values) : base(values != null ? values.Length : 0) { if (values != null) AddRange(values); }

        public TArray(int capacity, T[] values) : base(capacity) { if (values != null) AddRange(values); }

        #endregion
        #region Public Properties
        [Browsable(false)]
        public ParsedStatus Parsed { get; protected set; }

        [Browsable(false)]
        public bool ParsedOk { get { return Parsed == ParsedStatus.Complete; } }
        #endregion
        #region Protected Methods
        /// <summary>
        /// Returns null, not an empty array, for a zero or negative length, so callers must check
        /// for null.
        /// </summary>
        protected static T[] UnArray(BinaryReader reader, int length)
        {
            ITrblTypeSerialize serial = null;
            try
            {
                if (length <= 0)
                    return null;

                List<T> result = new List<T>();

                for (int index = 0; index < length; index++)
                {
                    T item = new T();

                    serial = item as ITrblTypeSerialize;

                    if (serial != null)
                        serial.ParseBinaryStream(reader, 1);

                    result.Add(item);
                }
                return result.ToArray();
            }
            catch (Exception) { throw; }
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Appends to whatever the list already holds without clearing it first. A zero count marks
        /// the parse Complete without reading further. On any exception, Parsed becomes Failed and
        /// the exception is rethrown.
        /// </summary>
        public void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                TU32 length = new TU32();

                length.ParseBinaryStream(reader, 1);

                // Relies on TU32's explicit int conversion; the check below rejects a negative
                // result.
                int temp = (int)length;

                if (temp < 0)
                    throw new InvalidDataException("Array length is out of range.");

                if (temp == 0)
                {
                    Parsed = ParsedStatus.Complete;
                    return;
                }

                T[] ary = UnArray(reader, temp);
                
                if (ary != null && ary.Length > 0)
                {
                    AddRange(ary);

                    Parsed = ParsedStatus.Complete;
                }
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        /// <summary>
        /// BinaryWriter writes the count as a four-byte int, followed by each element in list
        /// order; ParseBinaryStream reads that count back through TU32.
        /// </summary>
        public void ToBinaryStream(BinaryWriter writer)
        {
            writer.Write((int)(TU32)Count);

            if (Count == 0) return;

            foreach (T item in this)
            {
                ITrblTypeSerialize serializable = (ITrblTypeSerialize)item;

                if (serializable != null)
                    serializable.ToBinaryStream(writer);
            }
        }

        public override bool Equals(object obj)
        {
            TArray<T> other = obj as TArray<T>;

            if (other == null) return false;

            return this.SequenceEqual(other);
        }

        /// <summary>
        /// Both implicit conversions copy the elements into a new container and map null to null,
        /// so later changes on one side do not show on the other.
        /// </summary>
        public static implicit operator T[](TArray<T> other)
        {
            if (other == null)
                return null;

            return other.ToArray();
        }

        public static implicit operator TArray<T>(T[] other)
        {
            if (other == null)
                return null;

            return new TArray<T>(other.Length, other);
        }

        /// <summary>
        /// Two nulls are equal and a null never equals a non-null; otherwise element-wise Equals
        /// decides.
        /// </summary>
        public static bool operator ==(TArray<T> a, TArray<T> b)
        {
            if (ReferenceEquals(a, null)) return ReferenceEquals(b, null);

            return a.Equals(b);
        }

        public static bool operator !=(TArray<T> a, TArray<T> b)
        {
            if (ReferenceEquals(a, null)) return !ReferenceEquals(b, null);

            return !a.Equals(b);
        }

        /// <summary>
        /// Parses into a newly created list through Globals.UnPack, so Parsed reflects only this
        /// read.
        /// </summary>
        public static TArray<T> FromBinaryStream(BinaryReader reader)
        {
            TArray<T> retVal;
            Globals.UnPack(reader, out retVal);
            return retVal;
        }

        public bool Equals(TArray<T> other)
        {
            if (other == null) return false;

            if (ReferenceEquals(this, other)) return true;

            return this.SequenceEqual(other);
        }

        private static int _typeHash = 0;

        /// <summary>
        /// All instances of the same closed generic type return the same value. It is cached in a
        /// static field that C# keeps separate for each T, so equal lists get equal hashes without
        /// walking the elements.
        /// </summary>
        public override int GetHashCode()
        {
            if (_typeHash == 0)
                _typeHash = this.GetType().FullName.GetHashCode();

            return _typeHash;
        }
        #endregion
    }
}
