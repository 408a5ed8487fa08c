/*
 * Two device value records that write themselves to a binary stream and read themselves back,
 * field by field, in a fixed order. StatusRecord2 holds two enums and two TD64 values.
 * DeviceSummary holds a counter, a sync time, an enum, two nested values and a whole
 * StatusRecord2, whose bytes sit inside its own. ToBinaryStream and ParseBinaryStream must visit
 * fields in the same order, because the stream carries no field names. Equals compares fields in
 * declaration order, and == handles null and shared references before calling Equals.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;
using System.IO;


namespace App.Variables
{
    /// <summary>
    /// Record laid out in the stream as kind, first, second, mode. Type_Id reports the same number
    /// as TypeCode, so the two must be edited together.
    /// </summary>
    [DataAttribute]
    class StatusRecord2 : DeviceValueType
    {
        private TiltStatus kind;
        private TD64 first;
        private TD64 second;
        private LockState mode;
        /// <summary>
        /// Type_Id returns this number as a literal instead of reading this constant, so changing
        /// one without the other makes them disagree.
        /// </summary>
        public const ushort TypeCode = 0x73BF;
        /// <summary>
        /// Default state: kind is Unknown, both TD64 values are fresh instances, and mode is the
        /// zero value of LockState. This gives Equals and ToBinaryStream concrete field values to
        /// work on for a default record.
        /// </summary>
        public StatusRecord2()
        {
            this.kind
            = TiltStatus.Unknown;
            this.first
            = new TD64();
            this.second
            = new TD64();
            this.mode
            = default(LockState);
        }

        /// <summary>
        /// Stores the four values as given, without validation.
        /// </summary>
        public StatusRecord2(TiltStatus kind, TD64 first, TD64 second, LockState mode)
        {
            this.kind
            = kind;
            this.first
            = first;
            this.second
            = second;
            this.mode
            = mode;
        }
        public TiltStatus Kind
        {
            get
            {
                return this.kind;
            }
            set
            {
                this.kind
                = value;
            }
        }
        public TD64 First
        {
            get
            {
                return this.first;
            }
            set
            {
                this.first
                = value;
            }
        }
        public TD64 Second
        {
            get
            {
                return this.second;
            }
            set
            {
                this.second
                = value;
            }
        }
        public LockState Mode
        {
            get
            {
                return this.mode;
            }
            set
            {
                this.mode
                = value;
            }
        }
        public override ushort Type_Id
        {
            get
            {
                return 0x73BF;
            }
        }

        /// <summary>
        /// Returns the same constant for every instance, so two records that Equals treats as equal
        /// always share a hash code; in hash-based collections all instances fall into one bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        /// <summary>
        /// Returns false for null, and hands any other runtime type to the base implementation.
        /// Otherwise it compares kind, first, second and mode in that order and stops at the first
        /// mismatch. Example: two records that differ only in mode pass the first three checks and
        /// return false at the last.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Exact type test: because GetType is compared, a subclass of StatusRecord2 does not
            // take the field comparison path.
            if (obj.GetType() != typeof(StatusRecord2))
            {
                return base.Equals(obj);
            }
            StatusRecord2 o = ((StatusRecord2)(obj));
            if (!this.kind.Equals(o.kind))
            {
                return false;
            }
            if (!this.first.Equals(o.first))
            {

                return false;
            }
            if (!this.second.Equals(o.second))
            {

                return false;
            }
            if (!this.mode.Equals(o.mode))
            {

                return false;
            }
            return true;
        }
        /// <summary>
        /// The same instance, or two null references, count as equal before any field is read. If
        /// exactly one side is null the result is false, so Equals is only reached with a non-null
        /// a.
        /// </summary>
        public static bool operator ==(StatusRecord2 a, StatusRecord2 b)
        {
            if (ReferenceEquals(a, b))
            {
                return true;
            }
            // Casting to object makes this a plain reference check; comparing a and b directly
            // here would invoke this operator again.
            if (((object)(a) == null) || ((object)(b) == null))
            {
                return false;
            }
            return a.Equals(b);
        }
        /// <summary>
        /// Defined as the negation of ==, so both operators agree on the null and reference cases.
        /// </summary>
        public static bool operator !=(StatusRecord2 a, StatusRecord2 b)
        {
            return (!(a == b));
        }
        /// <summary>
        /// Byte layout: kind enum, then first, then second, then mode enum. ParseBinaryStream reads
        /// them back in exactly this order. Reordering only one of the two methods misaligns every
        /// later field, including those of any DeviceSummary that embeds this record.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                TrblSerializeRoot.WriteEnum<TiltStatus>(this.kind, writer);
                this.first.ToBinaryStream(writer);
                this.second.ToBinaryStream(writer);
                TrblSerializeRoot.WriteEnum<LockState>(this.mode, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the fields straight into the private fields, in the order ToBinaryStream wrote
        /// them. Unlike the other types here, no catch surrounds the reads, so a failed read leaves
        /// Parsed unchanged. The exception then propagates with the fields read so far already
        /// overwritten.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            this.kind = TrblSerializeRoot.ReadEnum<TiltStatus>(reader);
            Globals.UnPack<TD64>(reader, out this.first);
            Globals.UnPack<TD64>(reader, out this.second);
            this.mode = TrblSerializeRoot.ReadEnum<LockState>(reader);
            // Reached only when all four reads return; this type reports Complete, where the
            // others report ParsingOK.
            Parsed = ParsedStatus.Complete;
        }
    }
    /// <summary>
    /// Summary laid out in the stream as count, syncTime, status, detail, header, then the full
    /// StatusRecord2 bytes. Type_Id repeats TypeCode's value.
    /// </summary>
    [DataAttribute]
    class DeviceSummary : DeviceValueType
    {
        private TU32 count;
        private TSyncTime syncTime;
        private TrackingMode2 status;
        private ModeSettingValue detail;
        private OperatingModeValue header;
        private StatusRecord2 record;
        public const ushort TypeCode = 0xF17B;
        /// <summary>
        /// Each field starts as a new instance or as TrackingMode2.Unknown, so the nested record is
        /// a default StatusRecord2 with its own Unknown kind.
        /// </summary>
        public DeviceSummary()
        {
            this.count
            = new TU32();
            this.syncTime
            = new TSyncTime();
            this.status
            = TrackingMode2.Unknown;
            this.detail
            = new ModeSettingValue();
            this.header
            = new OperatingModeValue();
            this.record
            = new StatusRecord2();
        }

        /// <summary>
        /// Takes all six values without validation. record is a class instance held by reference,
        /// so later changes made through the caller's StatusRecord2 show up in this summary.
        /// </summary>
        public DeviceSummary(TU32 count, TSyncTime syncTime, TrackingMode2 status, ModeSettingValue detail, OperatingModeValue header, StatusRecord2 record)
        {
            this.count
            = count;
            this.syncTime
            = syncTime;
            this.status
            = status;
            this.detail
            = detail;
            this.header
            = header;
            this.record
            = record;
        }
        public TU32 Count
        {
            get
            {
                return this.count;
            }
            set
            {
                this.count
                = value;
            }
        }
        public TSyncTime SyncTime
        {
            get
            {
                return this.syncTime;
            }
            set
            {
                this.syncTime
                = value;
            }
        }
        public TrackingMode2 Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status
                = value;
            }
        }
        public ModeSettingValue Detail
        {
            get
            {
                return this.detail;
            }
            set
            {
                this.detail
                = value;
            }
        }
        public OperatingModeValue Header
        {
            get
            {
                return this.header;
            }
            set
            {
                this.header
                = value;
            }
        }
        /// <summary>
        /// Returns the stored StatusRecord2 itself, so edits made through it change this summary's
        /// equality result and its serialized bytes.
        /// </summary>
        public StatusRecord2 Record
        {
            get
            {
                return this.record;
            }
            set
            {
                this.record
                = value;
            }
        }
        public override ushort Type_Id
        {
            get
            {
                return 0xF17B;
            }
        }

        /// <summary>
        /// Same constant hash as StatusRecord2, which keeps it consistent with the field-wise
        /// Equals below.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        /// <summary>
        /// Follows the StatusRecord2.Equals pattern over six fields. The last step delegates to
        /// StatusRecord2.Equals, so two summaries are equal only when their nested records also
        /// match field by field.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() != typeof(DeviceSummary))
            {
                return base.Equals(obj);
            }
            DeviceSummary o = ((DeviceSummary)(obj));
            if (!this.count.Equals(o.count))
            {
                return false;
            }
            if (!this.syncTime.Equals(o.syncTime))
            {

                return false;
            }
            if (!this.status.Equals(o.status))
            {

                return false;
            }
            if (!this.detail.Equals(o.detail))
            {

                return false;
            }
            if (!this.header.Equals(o.header))
            {

                return false;
            }
            if (!this.record.Equals(o.record))
            {

                return false;
            }
            return true;
        }
        /// <summary>
        /// Same null and reference handling as StatusRecord2's operator; the object casts prevent
        /// recursion.
        /// </summary>
        public static bool operator ==(DeviceSummary a, DeviceSummary b)
        {
            if (ReferenceEquals(a, b))
            {
                return true;
            }
            if (((object)(a) == null) || ((object)(b) == null))
            {
                return false;
            }
            return a.Equals(b);
        }
        public static bool operator !=(DeviceSummary a, DeviceSummary b)
        {
            return (!(a == b));
        }
        /// <summary>
        /// Writes six fields. The last call emits the nested record's four fields in their own
        /// order, so the full layout is count, syncTime, status, detail, header, kind, first,
        /// second, mode.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.count.ToBinaryStream(writer);
                this.syncTime.ToBinaryStream(writer);
                TrblSerializeRoot.WriteEnum<TrackingMode2>(this.status, writer);
                this.detail.ToBinaryStream(writer);
                this.header.ToBinaryStream(writer);
                this.record.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Mirrors ToBinaryStream's order, filling each private field through Globals.UnPack with
        /// an out argument, except status, which is read as an enum.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out this.count
                );
                Globals.UnPack(reader, out this.syncTime
                );
                // The cast repeats the generic type argument and leaves the value unchanged.
                this.status
                = ((TrackingMode2)(TrblSerializeRoot.ReadEnum<TrackingMode2>(reader)));
                Globals.UnPack(reader, out this.detail
                );
                Globals.UnPack(reader, out this.header
                );
                Globals.UnPack(reader, out this.record
                );
                // Set only when every read has returned.
                this.Parsed = ParsedStatus.ParsingOK;
            }
            catch (Exception _ex)
            {
                // On any failure, Parsed becomes RawDataOK before the exception is rethrown.
                // Fields read before the failure keep their new values, and later ones keep their
                // old ones.
                this.Parsed = ParsedStatus.RawDataOK;
                throw;
            }
        }
    }
}
