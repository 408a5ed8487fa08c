using System;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.DeviceCommon
{
    /// <summary>
	/// Sample variable defined using base types.
    /// </summary>
	[Variable]
    internal class Var_TestBaseTypes : VariableType
    {
        #region Member Data

        /// <summary>
        /// The declaration order matches the order used by ToBinaryStream and ParseBinaryStream;
        /// reordering one place without the others would corrupt the layout.
        /// </summary>
        private TU8 _u8;
        private TU16 _u16;
        private TU32 _u32;
        private TS8 _s8;
        private TS16 _s16;
        private TS32 _s32;
        private TD32 _d32;
        private TD64 _d64;
        private TBlob _blob;
        private TBool _true_or_false;
        private TStringA _StringA;
        private TSyncTime _syncTime;
        /// <summary>
        /// Unlike the fixed-width fields, the array length varies, so it is kept last among the
        /// serialized members.
        /// </summary>
        private TArray<TU32> _array;	// dynamic size of array
        #endregion Member Data

        /// <summary>
		/// The variable identifier
        /// </summary>
        public const ushort VariableId = 0x0201;

        /// <summary>
        /// Initializes a new instance of the <see cref="Var_TestBaseTypes"/> class.
        /// </summary>
        public Var_TestBaseTypes()
        {
            // Every member is created here so that a default instance can be serialized or
            // compared without null checks.
            _u8 = new TU8();
            _u16 = new TU16();
            _u32 = new TU32();
            _s8 = new TS8();
            _s16 = new TS16();
            _s32 = new TS32();
            _d32 = new TD32();
            _d64 = new TD64();
            _blob = new TBlob();
            _true_or_false = new TBool();
            _StringA = new TStringA();
            _syncTime = new TSyncTime();
            _array = new TArray<TU32>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Var_TestBaseTypes"/> class.
        /// </summary>
        /// <param name="u8">The u8.</param>
        /// <param name="u16">The U16.</param>
        /// <param name="u32">The U32.</param>
        /// <param name="s8">The S8.</param>
        /// <param name="s16">The S16.</param>
        /// <param name="s32">The S32.</param>
        /// <param name="d32">The D32.</param>
        /// <param name="d64">The D64.</param>
        /// <param name="blob">The BLOB.</param>
        /// <param name="trueOrFalse">The true or false.</param>
        /// <param name="stringA">The string a.</param>
        /// <param name="syncTime">The synchronize time.</param>
        /// <param name="array">The array.</param>
        public Var_TestBaseTypes(TU8 u8, TU16 u16, TU32 u32, TS8 s8, TS16 s16, TS32 s32,
        TD32 d32, TD64 d64, TBlob blob, TBool trueOrFalse, TStringA stringA, TSyncTime syncTime, TArray<TU32> array)
        {
            // The references are stored directly, so any argument passed as null will throw later
            // in Equals or ToBinaryStream.
            _u8 = u8;
            _u16 = u16;
            _u32 = u32;
            _s8 = s8;
            _s16 = s16;
            _s32 = s32;
            _d32 = d32;
            _d64 = d64;
            _blob = blob;
            _true_or_false = trueOrFalse;
            _StringA = stringA;
            _syncTime = syncTime;
            _array = array;
        }

        /// <summary>
        /// U8
        /// </summary>
        public TU8 U8
        {
            get => _u8;
            set => _u8 = value;
        }

        /// <summary>
        /// U16
        /// </summary>
        public TU16 U16
        {
            get => _u16;
            set => _u16 = value;
        }

        /// <summary>
        /// U32
        /// </summary>
        public TU32 U32
        {
            get => _u32;
            set => _u32 = value;
        }

        /// <summary>
        /// S8
        /// </summary>
        public TS8 S8
        {
            get => _s8;
            set => _s8 = value;
        }
        /// <summary>
        /// S16
        /// </summary>
        public TS16 S16
        {
            get => _s16;
            set => _s16 = value;
        }

        /// <summary>
        /// S32
        /// </summary>
        public TS32 S32
        {
            get => _s32;
            set => _s32 = value;
        }

        /// <summary>
        /// D32
        /// </summary>
        public TD32 D32
        {
            get => _d32;
            set => _d32 = value;
        }

        /// <summary>
        /// D64
        /// </summary>
        public TD64 D64
        {
            get => _d64;
            set => _d64 = value;
        }

        /// <summary>
        /// BLOB
        /// </summary>
        public TBlob Blob
        {
            get => _blob;
            set => _blob = value;
        }

        /// <summary>
        /// True or False
        /// </summary>
        public TBool TrueOrFalse
        {
            get => _true_or_false;
            set => _true_or_false = value;
        }


        /// <summary>
        /// String A
        /// </summary>
        public TStringA StringA
        {
            get => _StringA;
            set => _StringA = value;
        }

        /// <summary>
        /// Synchronize time
        /// </summary>
        public TSyncTime SyncTime
        {
            get => _syncTime;
            set => _syncTime = value;
        }



        /// <summary>
        ///  Array
        /// </summary>
        public TU32[] Array
        {
            // The property exposes a plain array by converting through the TArray cast operators
            // in each direction, so the getter's result and the stored TArray may be separate
            // objects.
            get => (TU32[])_array;
            set => _array = (TArray<TU32>)value;
        }

        /// <summary>
        /// Gets the variable identifier.
        /// </summary>
        public override ushort Variable_Id => VariableId;

        /// <summary>
        /// Gets the category.
        /// </summary>
        public override ushort Category => 0x20;

        /// <summary>
        /// Gets the interface id for this command.
        /// </summary>
        public override byte Func_InterfaceId => 2;

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"></see>.
        /// </returns>
        public override int GetHashCode()
        {
            // A constant hash keeps hashing consistent with Equals for any two equal instances,
            // but every instance lands in the same hash bucket.
            return 0;
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Objects of any other type, including subclasses, fall back to the base comparison
            // instead of the field-by-field check below.
            if (obj.GetType() != typeof(Var_TestBaseTypes))
                return base.Equals(obj);
            var other = (Var_TestBaseTypes)obj;// Typecast
            // The fields are compared in serialization order, and the method returns false at the
            // first mismatch.
            if (!_u8.Equals(other._u8))
                return false;
            if (!_u16.Equals(other._u16))
                return false;
            if (!_u32.Equals(other._u32))
                return false;
            if (!_s8.Equals(other._s8))
                return false;
            if (!_s16.Equals(other._s16))
                return false;
            if (!_s32.Equals(other._s32))
                return false;
            if (!_d32.Equals(other._d32))
                return false;
            if (!_d64.Equals(other._d64))
                return false;
            if (!_blob.Equals(other._blob))
                return false;
            if (!_true_or_false.Equals(other._true_or_false))
                return false;
            if (!_StringA.Equals(other._StringA))
                return false;
            if (!_syncTime.Equals(other._syncTime))
                return false;
            if (!_array.Equals(other._array))
                return false;
            return true;
        }

        /// <summary>
        /// Accept comparison template
        /// </summary>
        /// <param name="a">First Var_TestBaseTypes</param>
        /// <param name="b">Second Var_TestBaseTypes</param>
        /// <returns>True if a is equal to b</returns>
        public static bool operator ==(Var_TestBaseTypes a, Var_TestBaseTypes b)
        {
            // If both are null, or both are same instance, return true.
            if (ReferenceEquals(a, b))
            {
                // This branch covers both the case where a and b are the same instance and the
                // case where both are null.
                return true;
            }
            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                // The object casts make these null tests use reference comparison rather than
                // calling this operator recursively.
                return false;
            }
            return a.Equals(b);
        }

        /// <summary>
		/// Determines whether the specified Var_TestBaseTypes objects are not equal.
        /// </summary>
        /// <param name="a">First Var_TestBaseTypes.</param>
        /// <param name="b">Second Var_TestBaseTypes.</param>
        /// <returns>
        ///   <c>true</c> if <paramref name="a">a</paramref> and <paramref name="b">b</paramref> are not equal; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator !=(Var_TestBaseTypes a, Var_TestBaseTypes b)
        {
            // Defining this operator as the negation of == keeps the two operators consistent with
            // each other.
            return !(a == b);
        }


        /// <summary>
        /// Writes the data to the stream.
        /// </summary>
        /// <param name="writer">The <see cref="T:System.IO.BinaryWriter" /> to which the data is to be written.</param>
        /// <exception cref="T:System.ArgumentNullException">
        /// writer is <see langword="null" />.
        /// </exception>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Each member writes its own encoding in declaration order; the reader below
                // depends on that exact sequence.
                _u8.ToBinaryStream(writer);
                _u16.ToBinaryStream(writer);
                _u32.ToBinaryStream(writer);
                _s8.ToBinaryStream(writer);
                _s16.ToBinaryStream(writer);
                _s32.ToBinaryStream(writer);
                _d32.ToBinaryStream(writer);
                _d64.ToBinaryStream(writer);
                _blob.ToBinaryStream(writer);
                _true_or_false.ToBinaryStream(writer);
                _StringA.ToBinaryStream(writer);
                _syncTime.ToBinaryStream(writer);
                _array.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the parameter data from the stream.
        /// </summary>
        /// <param name="reader">The <see cref="T:System.IO.BinaryReader" /> from which the data is to be read.</param>
        /// <param name="count"></param>
        /// <exception cref="T:System.ArgumentNullException">
        /// reader is <see langword="null" />.
        /// </exception>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The fields are read in the same order they were written; the count argument is
                // not used to check bounds.
                Globals.UnPack(reader, out _u8);
                Globals.UnPack(reader, out _u16);
                Globals.UnPack(reader, out _u32);
                Globals.UnPack(reader, out _s8);
                Globals.UnPack(reader, out _s16);
                Globals.UnPack(reader, out _s32);
                Globals.UnPack(reader, out _d32);
                Globals.UnPack(reader, out _d64);
                Globals.UnPack(reader, out _blob);
                Globals.UnPack(reader, out _true_or_false);
                Globals.UnPack(reader, out _StringA);
                Globals.UnPack(reader, out _syncTime);
                Globals.UnPack(reader, out _array);
                // Complete is reached only after the trailing array has been read.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Failed is recorded before rethrowing, so members read before the error may
                // already have been replaced.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
