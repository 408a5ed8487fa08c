/*
 * Has the same layout as DualTd64Variable, with two TD64 values under code 6958 in category 8.
 * ToBinaryStream writes first and then second with nothing between them, and ParseBinaryStream
 * reads them back in that order and records the outcome in Parsed. The two methods must agree on
 * field order for a round trip to rebuild the same values. Equality compares both values, and
 * every instance hashes to one constant.
 */
using System;
using System.IO;

namespace App.Variables
{
    [Brimeto.Types.Variable]
    internal class DualTd64VariableTwo : Brimeto.Types.Devices.VariableType
    {
        private Brimeto.Types.TD64 first;
        private Brimeto.Types.TD64 second;
        /// <summary>Variable Id</summary>
        public const ushort VariableCode = 6958;

        /// <summary>
        /// Each value starts at TD64(0.0), so writing a new instance before any set or parse still
        /// emits two values.
        /// </summary>
        public DualTd64VariableTwo()
        {
            this.first = new Brimeto.Types.TD64(0.0);
            this.second = new Brimeto.Types.TD64(0.0);
        }

        /// <summary>
        /// Takes the caller's values as given, with no checks.
        /// </summary>
        public DualTd64VariableTwo(Brimeto.Types.TD64 first, Brimeto.Types.TD64 second)
        {
            this.first = first;
            this.second = second;
        }

        public Brimeto.Types.TD64 First
        {
            get
            {
                return this.first;
            }
            set
            {
                this.first = value;
            }
        }

        public Brimeto.Types.TD64 Second
        {
            get
            {
                return this.second;
            }
            set
            {
                this.second = value;
            }
        }

        /// <summary>VariableType's Id within a specific Category</summary>
        public override ushort Variable_Id
        {
            get
            {
                // Returns the same number as VariableCode (6958), so keep the two in step.
                return 6958;
            }
        }

        /// <summary>Variable Id category</summary>
        public override ushort Category
        {
            get
            {
                return 8;
            }
        }

        /// <summary>UnitType Id</summary>
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }

        /// <summary>
        /// A fixed hash makes any two instances that Equals finds equal hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // An object whose runtime type is not exactly DualTd64VariableTwo skips the field
            // check and goes to the base Equals.
            if (obj.GetType() != typeof(DualTd64VariableTwo))
                return base.Equals(obj);
            DualTd64VariableTwo other = (DualTd64VariableTwo)obj;
            // Returns false as soon as either value fails TD64's Equals against its counterpart.
            if (!((object)this.first).Equals((object)other.first) || !((object)this.second).Equals((object)other.second))
                return false;
            return true;
        }

        public static bool operator ==(DualTd64VariableTwo a, DualTd64VariableTwo b)
        {
            // Two nulls are equal, and a null left side with a non-null right side is not;
            // otherwise Equals decides, and it returns false for a null argument.
            if ((object)a == null && (object)b == null)
                return true;
            if ((object)a == null)
                return false;
            return a.Equals((object)b);
        }

        public static bool operator !=(DualTd64VariableTwo a, DualTd64VariableTwo b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Convert the data to binary format and write it out to the writer stream
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Writes first and then second; ParseBinaryStream relies on exactly this order.
            try
            {
                ((Brimeto.Types.Devices.DeviceValueType)this.first).ToBinaryStream(writer);
                ((Brimeto.Types.Devices.DeviceValueType)this.second).ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Passes the original exception on with its stack trace intact.
                throw;
            }
        }


        /// <summary>
        /// Read the binary value and parse the fields in the defined order and store them
        /// </summary>
        /// <param name="count">If the variable is a string then this is the length</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads in the same order ToBinaryStream writes, first and then second.
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TD64>(reader, out this.first);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TD64>(reader, out this.second);
                // Marks success only once both values have been read.
                this.Parsed = Brimeto.Types.ParsedStatus.Success;
            }
            catch (Exception)
            {
                // The status is set to Failure before the exception is rethrown, so a failed read
                // is visible on the object as well as to the caller.
                this.Parsed = Brimeto.Types.ParsedStatus.Failure;
                throw;
            }
        }
    }
}
