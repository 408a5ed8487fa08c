using System;
using System.IO;

namespace App.Variables
{
    /// <summary>
    /// Same layout as variable 6960 under id 6963, category 1, interface 27.
    /// </summary>
    [Brimeto.Types.Variable]
    internal class MlValueVariableFour : Brimeto.Types.Devices.VariableType
    {
        private D64Pair value;
        /// <summary>Variable Id</summary>
        public const ushort VariableCode = 6963;

        public MlValueVariableFour()
        {
            this.value = new D64Pair();
        }

        public MlValueVariableFour(D64Pair value)
        {
            this.value = value;
        }

        public D64Pair Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }

        /// <summary>VariableType's Id within a specific Category</summary>
        public override ushort Variable_Id
        {
            get
            {
                return 6963;
            }
        }

        /// <summary>Variable Id category</summary>
        public override ushort Category
        {
            get
            {
                return 1;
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
        /// Constant hash keeps hashes consistent with content equality while Value stays settable.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Another type falls back to the base comparison; equality rests on D64Pair's own
            // Equals.
            if (obj.GetType() != typeof(MlValueVariableFour))
                return base.Equals(obj);
            return ((object)this.value).Equals((object)((MlValueVariableFour)obj).value);
        }

        public static bool operator ==(MlValueVariableFour a, MlValueVariableFour b)
        {
            // Two nulls are equal; a null left side is unequal to anything else.
            if ((object)a == null && (object)b == null)
                return true;
            if ((object)a == null)
                return false;
            return a.Equals((object)b);
        }

        public static bool operator !=(MlValueVariableFour a, MlValueVariableFour b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Convert the data to binary format and write it out to the writer stream
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Layout written here must match what UnPack of D64Pair reads.
                this.value.ToBinaryStream(writer);
            }
            catch (Exception)
            {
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
                // count is unused. Parsed is set only after the read returns.
                Brimeto.Types.Globals.UnPack<D64Pair>(reader, out this.value);
                this.Parsed = Brimeto.Types.ParsedStatus.Success;
            }
            catch (Exception)
            {
                this.Parsed = Brimeto.Types.ParsedStatus.Failure;
                throw;
            }
        }
    }
}
