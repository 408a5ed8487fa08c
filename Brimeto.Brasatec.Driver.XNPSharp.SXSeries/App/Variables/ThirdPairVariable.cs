/*
 * Groups two D64Pair values as one variable, serialized to a binary stream and parsed back in the
 * order first, second. Equality checks both pairs, and Variable_Id, Category and Func_InterfaceId
 * report constants. ParseBinaryStream reads both pairs from a reader and marks the base Parsed
 * status YES or FAILED; the Obsolete attribute makes the compiler warn wherever the class is used.
 */
using System;
using System.IO;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Brimeto.Types.Variable]
    [Obsolete]
    class ThirdPairVariable : VariableType
	{
        /// <summary>
        /// Both default to new D64Pair instances; the two-argument constructor and the setters
        /// store given values unchanged.
        /// </summary>
        D64Pair first;
        D64Pair second;

        public const ushort DefaultId = 6936;

        /// <summary>
        /// Every instance shares one hash, which stays consistent with Equals over both pairs.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            ThirdPairVariable ansVar;
            if (obj == null)
            {
                return false;
            }

            // Only an exact type match compares fields; subclass instances defer to base.Equals.
            if (obj.GetType() == typeof(ThirdPairVariable))
            {
                ansVar = (ThirdPairVariable)obj;
                // Stops at the first differing pair, so second is compared only when first
                // matches.
                if (!this.first.Equals(ansVar.first))
                {
                    return false;
                }

                if (!this.second.Equals(ansVar.second))
                {
                    return false;
                }
                else
                    return true;
            }

            return base.Equals(obj);
        }

        public static bool operator ==(ThirdPairVariable left, ThirdPairVariable right)
        {
            // Object casts keep the null checks from re-entering this operator; a non-null left
            // with a null right gives false via Equals.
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

        public static bool operator !=(ThirdPairVariable left, ThirdPairVariable right)
        {
            return !(left == right);
        }

        public ThirdPairVariable()
            : base()
        {
            this.first = new D64Pair();
            this.second = new D64Pair();
        }

        public ThirdPairVariable(D64Pair firstValue, D64Pair secondValue)
            : base()
        {
            this.first = firstValue;
            this.second = secondValue;
        }

        public D64Pair First
        {
            get { return this.first; }
            set { this.first = value; }
        }

        public D64Pair Second
        {
            get { return this.second; }
            set { this.second = value; }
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
                // Order is first then second, mirrored by ParseBinaryStream; changing only one
                // side would swap the pairs on a round trip.
                this.first.ToBinaryStream(writer);
                this.second.ToBinaryStream(writer);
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
                // Reads follow the written order: first, then second.
                Brimeto.Types.Globals.UnPack(reader, out this.first);
                Brimeto.Types.Globals.UnPack(reader, out this.second);
                // YES only after both reads complete; an exception from either marks FAILED and is
                // rethrown.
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
