/*
 * Represents a variable whose value is a TArray of StringPairValue items, serialized to and parsed
 * from a binary stream. Equality compares the item arrays, while Variable_Id, Category and
 * Func_InterfaceId report constants. ParseBinaryStream reads new items from a reader and stores
 * the outcome in the base Parsed status.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Brimeto.Types.Variable]
    class ArrayVariableTwo : VariableType
	{
        /// <summary>
        /// The parameterless constructor gives an empty TArray; the other constructor stores the
        /// given reference unchanged, even null.
        /// </summary>
        TArray<StringPairValue> items;

        public const ushort DefaultId = 6938;

        /// <summary>
        /// A single constant hash for all instances stays consistent with Equals regardless of item
        /// contents.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            ArrayVariableTwo ansVar;
            if (obj == null)
            {
                return false;
            }

            // Compares items only when the runtime type matches exactly; otherwise base.Equals
            // decides. A null items field here would throw.
            if (obj.GetType() == typeof(ArrayVariableTwo))
            {
                ansVar = (ArrayVariableTwo)obj;
                if (!this.items.Equals(ansVar.items))
                {
                    return false;
                }
                else
                    return true;
            }

            return base.Equals(obj);
        }

        public static bool operator ==(ArrayVariableTwo left, ArrayVariableTwo right)
        {
            // Casting to object keeps the null checks from re-entering this operator; a null right
            // with a non-null left ends in Equals returning false.
            if ((object)left == null && (object)right == null)
            {
                return true;
            }

            if ((object)left == null)
            {
                return false;
            }

            return left.Equals(right);
        }

        public static bool operator !=(ArrayVariableTwo left, ArrayVariableTwo right)
        {
            return !(left == right);
        }

        public ArrayVariableTwo()
            : base()
        {
            this.items = new TArray<StringPairValue>();
        }

        public ArrayVariableTwo(TArray<StringPairValue> values)
            : base()
        {
            this.items = values;
        }

        public StringPairValue[] Items
        {
            // Relies on TArray's explicit conversions to and from StringPairValue[].
            get { return (StringPairValue[])this.items; }
            set { this.items = (TArray<StringPairValue>)value; }
        }

        public override ushort Variable_Id
        {
            get{return DefaultId;}
        }

        public override ushort Category
        {
            get { return 1; }
        }

        public override byte Func_InterfaceId
        {
            get { return 27; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Exceptions from the writer are rethrown by the bare throw below with their
                // original stack trace.
                this.items.ToBinaryStream(writer);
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
                Brimeto.Types.Globals.UnPack(reader, out this.items);
                // Marks YES only after UnPack completes; if it throws, Parsed is set to FAILED and
                // the exception propagates.
                base.Parsed = Brimeto.Types.ParsedStatus.YES;
            }
            catch (Exception)
            {
                base.Parsed = Brimeto.Types.ParsedStatus.FAILED;
                throw;
            }
        }
	}
}
