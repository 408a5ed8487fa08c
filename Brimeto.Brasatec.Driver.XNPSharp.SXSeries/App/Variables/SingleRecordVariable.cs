/*
 * Wraps a single D64Pair as a variable that is written to and read from a binary stream. Equality
 * compares the wrapped pair, and Variable_Id, Category and Func_InterfaceId report constant
 * values. ParseBinaryStream replaces the pair from a reader and records the result in the base
 * Parsed status.
 */
using System;
using System.IO;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Brimeto.Types.Variable]
    class SingleRecordVariable : VariableType
	{
        /// <summary>
        /// The parameterless constructor sets a new D64Pair; the other constructor and the Value
        /// setter store the given value as is.
        /// </summary>
        D64Pair record;

        public const ushort DefaultId = 6933;

        /// <summary>
        /// A constant hash keeps hashing consistent with Equals whatever the record contains.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            SingleRecordVariable ansVar;
            if (obj == null)
            {
                return false;
            }

            // Exact type match compares the record; any other type, subclasses included, goes to
            // base.Equals.
            if (obj.GetType() == typeof(SingleRecordVariable))
            {
                ansVar = (SingleRecordVariable)obj;
                if (!this.record.Equals(ansVar.record))
                {
                    return false;
                }
                else
                    return true;
            }

            return base.Equals(obj);
        }

        public static bool operator ==(SingleRecordVariable left, SingleRecordVariable right)
        {
            // Casting to object keeps these checks from calling this operator; a null right with a
            // non-null left makes Equals return false.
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

        public static bool operator !=(SingleRecordVariable left, SingleRecordVariable right)
        {
            return !(left == right);
        }

        public SingleRecordVariable()
            : base()
        {
            this.record = new D64Pair();
        }

        public SingleRecordVariable(D64Pair value)
            : base()
        {
            this.record = value;
        }

        public D64Pair Value
        {
            get { return this.record; }
            set { this.record = value; }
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
                // The catch below rethrows with a bare throw, so a writer failure reaches the
                // caller with its original stack trace.
                this.record.ToBinaryStream(writer);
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
                Brimeto.Types.Globals.UnPack(reader, out this.record);
                // Set only after UnPack returns; on an exception Parsed becomes FAILED and the
                // exception is rethrown.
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
