/*
 * Holds a single boolean flag as a typed variable with its own id, category 32 and interface byte
 * 255. The flag is the only field written by ToBinaryStream and read by ParseBinaryStream, so the
 * serialised form is just that one value. A default instance has the flag set to true, unlike
 * ConfigurationKeys, which defaults to false. Equality compares the flag alone.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    [Variable]
    internal class FakeOptions : VariableType
    {
        // Properties
        public TBool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }


        // Members
        public const ushort VariableId = 65303;
        private TBool enabled;

        // Constructor
        public FakeOptions()
        {
            // Defaults to true, so a freshly constructed instance serialises as an enabled flag.
            this.enabled = new TBool(true);
        }

        public FakeOptions(TBool enabled)
        {
            this.enabled = enabled;
        }

        #region BinarySerialisation


        // VariableType Inherited Properties
        public override ushort Variable_Id
        {
            get { return VariableId; }
        }

        public override ushort Category
        {
            // Category 32, which differs from the value 2 used by most of the other variable types
            // here.
            get { return 32; }
        }

        public override byte Func_InterfaceId
        {
            get { return 255; }
        }

        #endregion

        /// <summary>
        /// Returns one constant for every instance, which keeps it consistent with Equals whether
        /// the flag is true or false.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// A null argument gives false, an exact FakeOptions compares on the flag only, and any
        /// other type goes to the base comparison.
        /// </summary>
        public override bool Equals(object obj)
        {

            if (obj == null)
            {
                return false;
            }
            else if (obj.GetType() == typeof(FakeOptions))
            {
                FakeOptions other = (FakeOptions)obj;
                if (this.enabled.Equals(other.enabled)) { return true; }
                else { return false; }
            }

            return base.Equals(obj);
        }

        public static bool operator ==(FakeOptions a, FakeOptions b)
        {
            // Ensure that if a is null and b is not null, that we return false.
            if (Object.ReferenceEquals(a, null))
            {
                if (!Object.ReferenceEquals(b, null))
                {
                    return false;
                }
            }

            if (!Object.ReferenceEquals(a, null))
            {
                return a.Equals(b);
            }
            else
            {
                // Both operands are null, which counts as equal.
                return true;
            }
        }

        public static bool operator !=(FakeOptions a, FakeOptions b)
        {
            // Always the negation of ==, so null handling is identical for both operators.
            return !(a == b);
        }

        #region BinarySerialisation

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.enabled.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows the original exception unchanged; writing sets no Parsed status.
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The single read has to match the single write in ToBinaryStream.
                Globals.UnPack(reader, out enabled);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Marked Failed before rethrowing, so the instance records an unsuccessful read
                // even when the exception is caught higher up.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion

    }
}
