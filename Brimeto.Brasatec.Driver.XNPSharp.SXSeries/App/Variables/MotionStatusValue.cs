/*
 * Holds a two-field status record, a TU16 followed by a TD64, identified by type id 0x1601 and
 * exchanged over a binary stream. Writing and parsing both follow the order firstValue then
 * secondValue, so the field list and both stream methods must change together. Equality compares
 * both fields by value, and == and != delegate to Equals after null checks.
 */
using System;
using System.IO;
using System.Security.Permissions;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{

    /// <summary>
    /// The serialized form is exactly the two fields, with nothing written between or around them.
    /// </summary>
    [Data]
    internal class MotionStatusValue : DeviceValueType
    {
        private TU16 firstValue;
        private TD64 secondValue;
        /// <summary>
        /// Type_Id returns this same literal; keep the two equal.
        /// </summary>
        public const ushort MotionStatusTypeId = 0x1601;

        public MotionStatusValue()
        {
            this.firstValue = new TU16();
            this.secondValue = new TD64();
        }

        public MotionStatusValue(TU16 firstValue, TD64 secondValue)
        {
            this.firstValue = firstValue;
            this.secondValue = secondValue;
        }

        public TU16 FirstValue
        {
            get
            {
                return firstValue;
            }
            set
            {
                firstValue = value;
            }
        }

        public TD64 SecondValue
        {
            get
            {
                return secondValue;
            }
            set
            {
                secondValue = value;
            }
        }

        public override ushort Type_Id
        {
            get
            {
                return 0x1601;
            }
        }

        /// <summary>
        /// Every instance hashes to 0, which stays consistent with Equals after the setters change
        /// either field.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if ((obj != null))
            {
                // Requires the exact runtime type, so a subclass instance is handed to base.Equals
                // instead of being compared field by field.
                if ((obj.GetType() == typeof(MotionStatusValue)))
                {
                    MotionStatusValue other = ((MotionStatusValue)(obj));
                    if ((this.firstValue.Equals(other.firstValue)))
                    {
                        if ((this.secondValue.Equals(other.secondValue)))
                        {
                            return true;
                        }
                    }
                    return false;
                }
                return (base.Equals(obj));
            }
            else
            {
                return (false);
            }
        }

        /// <summary>
        /// Example: two null references give true; a null and a non-null value give false; two
        /// instances with equal firstValue and secondValue give true through Equals.
        /// </summary>
        public static bool operator ==(MotionStatusValue a, MotionStatusValue b)
        {
            if (((object)a == null))
            {
                if (((object)b == null))
                {
                    return true;
                }
            }
            if (((object)a != null))
            {
                return a.Equals(b);
            }
            return false;
        }

        public static bool operator !=(MotionStatusValue a, MotionStatusValue b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                firstValue.ToBinaryStream(writer);
                secondValue.ToBinaryStream(writer);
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
                Globals.UnPack<TU16>(reader, out firstValue);
                Globals.UnPack<TD64>(reader, out secondValue);
                // Reached only if both reads succeed; a failure records Error and rethrows.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
