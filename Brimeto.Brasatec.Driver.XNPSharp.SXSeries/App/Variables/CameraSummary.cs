/*
 * Wraps one PairedValue of options as a device value with type code 6929. It serializes and parses
 * that single value and marks parse success or failure on Parsed. Equality depends only on the
 * options' own Equals.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [DataAttribute]
    internal class CameraSummary : DeviceValueType
    {
        /// <summary>
        /// Set to an empty PairedValue by the parameterless constructor. The other constructor and
        /// the setter store any value, including null.
        /// </summary>
        private PairedValue options;
        public const ushort SummaryTypeCode = 6929;
        public CameraSummary()
        {
            this.options = new PairedValue();
        }
        public CameraSummary(PairedValue options)
        {
            this.options = options;
        }

        public PairedValue Options
        {
            get
            {
                return this.options;
            }
            set
            {
                this.options = value;
            }
        }
        /// <summary>
        /// Matches SummaryTypeCode.
        /// </summary>
        public override ushort Type_Id
        {
            get
            {
                return 6929;
            }
        }
        public override int GetHashCode()
        {
            return 0;
        }
        /// <summary>
        /// Only an exact CameraSummary runtime type is compared by its options; a subclass or any
        /// other type is handed to base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() == typeof(CameraSummary))
            {
                CameraSummary other = (CameraSummary)obj;
                if (!this.options.Equals(other.options))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }
        /// <summary>
        /// Two null references compare equal, and a null left with a non-null right gives false.
        /// Every other case goes to Equals.
        /// </summary>
        public static bool operator ==(CameraSummary left, CameraSummary right)
        {
            if ((object)left == null)
            {
                if ((object)right == null)
                {
                    return true;
                }
            }
            return (object)left != null && left.Equals(right);
        }
        public static bool operator !=(CameraSummary left, CameraSummary right)
        {
            return !(left == right);
        }
        /// <summary>
        /// Writes only the options value; any exception is rethrown unchanged.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.options.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parsed becomes status 1 once the options value has been read, or status 3 if reading
        /// throws, before the exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<PairedValue>(reader, out this.options);
                base.Parsed = ((ParsedStatus)1);
            }
            catch (Exception)
            {
                base.Parsed = ((ParsedStatus)3);
                throw;
            }
        }
    }
}
