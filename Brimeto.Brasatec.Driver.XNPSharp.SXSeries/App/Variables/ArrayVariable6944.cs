/*
 * Holds device variable 6944 as an array of string pairs and moves it to and from a binary stream.
 * The default constructor starts with an empty array, so ToBinaryStream has something to write
 * before any parse. ParseBinaryStream replaces the array and records success or failure in the
 * inherited Parsed status.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Variable()]
    internal class ArrayVariable6944 : VariableType
    {
        private TArray<StringPairValue> values;

        public const ushort Identifier = 6944;

        public ArrayVariable6944()
        {
            this.values = new TArray<StringPairValue>();
        }

        /// <summary>
        /// Assigns the argument as given, with no null check.
        /// </summary>
        public ArrayVariable6944(TArray<StringPairValue> values)
        {
            this.values = values;
        }

        /// <summary>
        /// Both accessors convert through TArray's explicit casts.
        /// </summary>
        public StringPairValue[] Values
        {
            get
            {
                return (StringPairValue[])this.values;
            }
            set
            {
                this.values = (TArray<StringPairValue>)value;
            }
        }

        /// <summary>
        /// Returns the constant so the instance id and the type-level id always agree.
        /// </summary>
        public override ushort Variable_Id
        {
            get
            {
                return ArrayVariable6944.Identifier;
            }
        }

        public override ushort Category
        {
            get
            {
                return 1;
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }

        /// <summary>
        /// A constant hash keeps equal instances hashing alike.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Arrays are compared only on an exact type match; any other type goes to base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() != typeof(ArrayVariable6944))
            {
                return base.Equals(obj);
            }
            return this.values.Equals(((ArrayVariable6944)obj).values);
        }

        /// <summary>
        /// Null equals only null; otherwise left.Equals decides, which gives false for a null
        /// right.
        /// </summary>
        public static bool operator ==(ArrayVariable6944 left, ArrayVariable6944 right)
        {
            return ((object)left != null && left.Equals(right)) || ((object)left == null && (object)right == null);
        }

        public static bool operator !=(ArrayVariable6944 left, ArrayVariable6944 right)
        {
            return !(left == right);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.values.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Parsed is set only after UnPack returns; on an exception the catch marks
                // NotParsed and rethrows.
                Globals.UnPack<TArray<StringPairValue>>(reader, out this.values);
                base.Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.NotParsed;
                throw;
            }
        }
    }
}
