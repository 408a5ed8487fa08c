/*
 * Holds a three-field axis status record (a TBool, a TD64 and a TS16) that the device framework
 * identifies by type id 0x1602 and moves over a binary stream. ToBinaryStream writes the fields in
 * the order enabled, position, offset, and ParseBinaryStream reads them back in that same order,
 * so the field list and both stream methods must change together. Equality is by value over all
 * three fields, and the == and != operators go through Equals after their null checks.
 */
using System;
using System.IO;
using System.Security.Permissions;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{

    /// <summary>
    /// Data value for the device protocol; ToBinaryStream writes the three fields and nothing else,
    /// so they make up the whole serialized form.
    /// </summary>
    [Data]
    internal class AxisStatusValue : DeviceValueType
    {
        private TBool enabled;
        private TD64 position;
        private TS16 offset;
        /// <summary>
        /// Must stay equal to the literal that Type_Id returns.
        /// </summary>
        public const ushort AxisStatusTypeId = 0x1602;

        /// <summary>
        /// Gives each field a default-constructed value, so a fresh instance can be written or
        /// compared before any parse.
        /// </summary>
        public AxisStatusValue()
        {
            this.enabled = new TBool();
            this.position = new TD64();
            this.offset = new TS16();
        }

        public AxisStatusValue(TBool enabled, TD64 position, TS16 offset)
        {
            this.enabled = enabled;
            this.position = position;
            this.offset = offset;
        }

        public TBool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }

        public TD64 Position
        {
            get
            {
                return position;
            }
            set
            {
                position = value;
            }
        }

        public TS16 Offset
        {
            get
            {
                return offset;
            }
            set
            {
                offset = value;
            }
        }

        public override ushort Type_Id
        {
            get
            {
                return 0x1602;
            }
        }

        /// <summary>
        /// A constant hash stays consistent with Equals however the setters change the fields.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if ((obj != null))
            {
                // Only an exact AxisStatusValue matches here; an instance of a derived type falls
                // through to base.Equals.
                if ((obj.GetType() == typeof(AxisStatusValue)))
                {
                    AxisStatusValue other = ((AxisStatusValue)(obj));
                    if ((this.enabled.Equals(other.enabled)))
                    {
                        if ((this.position.Equals(other.position)))
                        {
                            if ((this.offset.Equals(other.offset)))
                            {
                                return true;
                            }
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
        /// The casts to object keep the null tests from calling this operator again. Two nulls give
        /// true; a null with b non-null gives false; with a non-null, a.Equals(b) decides, and
        /// Equals returns false for a null b.
        /// </summary>
        public static bool operator ==(AxisStatusValue a, AxisStatusValue b)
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

        public static bool operator !=(AxisStatusValue a, AxisStatusValue b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                enabled.ToBinaryStream(writer);
                position.ToBinaryStream(writer);
                offset.ToBinaryStream(writer);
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
                Globals.UnPack<TBool>(reader, out enabled);
                Globals.UnPack<TD64>(reader, out position);
                Globals.UnPack<TS16>(reader, out offset);
                // Set only after all three fields are read; on any exception the status becomes
                // Error and the exception is rethrown to the caller.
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
