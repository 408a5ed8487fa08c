/*
 * Holds a status record with type id 12545, made of two 16-bit fields, code and flags, and two
 * 32-bit fields, counter and timestamp. It is written and read as those four numbers in that
 * order, and PanoramaUpdateEvent embeds one after its payload. Equality compares all four fields,
 * and the operators add null handling on top.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.FileTransfer;


namespace App.Variables
{
[Brimeto.Types.DataAttribute()]
    internal class StatusRecordValue : DeviceValueType
    {
        public const ushort TypeIdValue = 12545;
        private TU16 code;
        private TU16 flags;
        private TU32 counter;
        private TU32 timestamp;

        public TU16 Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }

        public TU16 Flags
        {
            get
            {
                return flags;
            }
            set
            {
                flags = value;
            }
        }

        public TU32 Counter
        {
            get
            {
                return counter;
            }
            set
            {
                counter = value;
            }
        }

        public TU32 Timestamp
        {
            get
            {
                return timestamp;
            }
            set
            {
                timestamp = value;
            }
        }
        public StatusRecordValue()
        {
        // Each field gets its own instance, so records built this way never share number objects.
        code = new TU16();
        flags = new TU16();
        counter = new TU32();
        timestamp = new TU32();
        }
        /// <summary>
        /// Keeps the given objects directly, so a caller that passes the same TU16 for code and
        /// flags gets one shared object.
        /// </summary>
        public StatusRecordValue(TU16 code, TU16 flags, TU32 counter, TU32 timestamp)
        {
            this.code = code;
            this.flags = flags;
            this.counter = counter;
            this.timestamp = timestamp;
        }
        public override ushort Type_Id
        {
            get
            {
                return TypeIdValue;
            }
        }

        /// <summary>
        /// Returns the same value for every instance, so any two records that compare equal also
        /// hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj.GetType() == typeof(StatusRecordValue))
            {
                StatusRecordValue val = (StatusRecordValue)obj;
                // Fields are compared in declaration order, and the first mismatch returns false;
                // a null field on this side throws here.
                if (!this.code.Equals(val.code))
                {
                    return false;
                }
                if (!this.flags.Equals(val.flags))
                {
                    return false;
                }
                if (!this.counter.Equals(val.counter))
                {
                    return false;
                }
                if (!this.timestamp.Equals(val.timestamp))
                {
                    return false;
                }
                return true;
            }
            else
            {
                return base.Equals(obj);
            }
        }
        public static bool operator ==(StatusRecordValue a, StatusRecordValue b)
        {
            StatusRecordValue obj = a;
            // If both are null the result is true; if only b is null, a.Equals(null) returns
            // false; if only a is null the result is false.
            if ((object)obj != null || (object)b != null)
            {
                if ((object)a != null)
                {
                    return a.Equals(b);
                }
                return false;
            }
            return true;
        }
        public static bool operator !=(StatusRecordValue a, StatusRecordValue b)
        {
            return !(a == b);
        }
        /// <summary>
        /// The order here is the wire layout: code, flags, counter, timestamp. ParseBinaryStream
        /// must read in this same order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            code.ToBinaryStream(writer);
            flags.ToBinaryStream(writer);
            counter.ToBinaryStream(writer);
            timestamp.ToBinaryStream(writer);
        }

        /// <summary>
        /// Parsed becomes Complete only after all four reads; a failed read throws and leaves
        /// Parsed as it was.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            Globals.UnPack<TU16>(reader, out code);
            Globals.UnPack<TU16>(reader, out flags);
            Globals.UnPack<TU32>(reader, out counter);
            Globals.UnPack<TU32>(reader, out timestamp);
            Parsed = ParsedStatus.Complete;
        }

    }
}
