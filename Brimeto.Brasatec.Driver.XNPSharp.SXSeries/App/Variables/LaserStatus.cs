/*
 * Two more device values that serialize to a binary stream in the same way. RangeValue holds a
 * pair of TD64 values. DeviceSnapshot carries DeviceSummary's six fields, in the same order,
 * between a leading TargetMeasureState enum and a trailing RangeValue, so StatusRecord2 and
 * RangeValue bytes are nested inside the snapshot. Each type writes its fields with ToBinaryStream
 * and reads them back in the identical order with ParseBinaryStream. Equals compares fields in
 * declaration order, == settles null and shared references first, and a failed parse marks the
 * object RawDataOK and rethrows.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;
using System.IO;


namespace App.Variables
{
    /// <summary>
    /// Pair of TD64 values written as first, then second. Type_Id returns the same number as
    /// TypeCode, so the two must be edited together.
    /// </summary>
    [DataAttribute]
    class RangeValue : DeviceValueType
    {
        private TD64 first;
        private TD64 second;
        public const ushort TypeCode = 0x2B61;
        /// <summary>
        /// Both values start as fresh TD64 instances, so a default RangeValue gives Equals and
        /// ToBinaryStream concrete values to work on.
        /// </summary>
        public RangeValue()
        {
            this.first
            = new TD64();
            this.second
            = new TD64();
        }

        /// <summary>
        /// Stores both values without validation; nothing here requires any ordering or relation
        /// between first and second.
        /// </summary>
        public RangeValue(TD64 first, TD64 second)
        {
            this.first
            = first;
            this.second
            = second;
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
        public override ushort Type_Id
        {
            get
            {
                return 0x2B61;
            }
        }

        /// <summary>
        /// A constant hash shared by all instances, which can never contradict the field-wise
        /// Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        /// <summary>
        /// Null gives false, and a different runtime type goes to base.Equals. Otherwise first and
        /// then second are compared. Example: two ranges with equal first values but different
        /// second values pass the first check and return false at the second.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() != typeof(RangeValue))
            {
                return base.Equals(obj);
            }
            RangeValue o = ((RangeValue)(obj));
            if (!this.first.Equals(o.first))
            {

                return false;
            }
            if (!this.second.Equals(o.second))
            {

                return false;
            }
            return true;
        }
        /// <summary>
        /// Casting to object keeps the null tests from recursing into this operator. Both null or
        /// the same instance gives true; exactly one null gives false.
        /// </summary>
        public static bool operator ==(RangeValue a, RangeValue b)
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
        public static bool operator !=(RangeValue a, RangeValue b)
        {
            return (!(a == b));
        }
        /// <summary>
        /// The bytes are the two TD64 encodings back to back, first then second, with nothing
        /// around them. ParseBinaryStream must keep this order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.first.ToBinaryStream(writer);
                this.second.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads first, then second. On any failure, Parsed is set to RawDataOK and the exception
        /// is rethrown. If only the second read fails, first has already been replaced.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out this.first
                );
                Globals.UnPack(reader, out this.second
                );
                // Reached only if both reads returned.
                this.Parsed = ParsedStatus.ParsingOK;
            }
            catch (Exception _ex)
            {
                this.Parsed = ParsedStatus.RawDataOK;
                throw;
            }
        }
    }
    /// <summary>
    /// Snapshot laid out in the stream as kind, then the six fields DeviceSummary writes in the
    /// same order, then range. Type_Id returns TypeCode's value, so the two must change together.
    /// </summary>
    [DataAttribute]
    class DeviceSnapshot : DeviceValueType
    {
        private TargetMeasureState kind;
        private TU32 count;
        private TSyncTime syncTime;
        private TrackingMode2 status;
        private ModeSettingValue detail;
        private OperatingModeValue header;
        private StatusRecord2 record;
        private RangeValue range;
        public const ushort TypeCode = 0x214B;
        /// <summary>
        /// Defaults: both enums are Unknown, and every other field is a new instance, including a
        /// default StatusRecord2 and a default RangeValue.
        /// </summary>
        public DeviceSnapshot()
        {
            this.kind
            = TargetMeasureState.Unknown;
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
            this.range
            = new RangeValue();
        }

        /// <summary>
        /// Stores all eight values without validation. record and range are class instances held by
        /// reference, so the caller's objects stay linked to this snapshot.
        /// </summary>
        public DeviceSnapshot(TargetMeasureState kind, TU32 count, TSyncTime syncTime, TrackingMode2 status, ModeSettingValue detail, OperatingModeValue header, StatusRecord2 record, RangeValue range)
        {
            this.kind
            = kind;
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
            this.range
            = range;
        }
        public TargetMeasureState Kind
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
        /// <summary>
        /// Returns the stored RangeValue itself, so changing its First or Second changes this
        /// snapshot's equality and its serialized bytes.
        /// </summary>
        public RangeValue Range
        {
            get
            {
                return this.range;
            }
            set
            {
                this.range
                = value;
            }
        }
        public override ushort Type_Id
        {
            get
            {
                return 0x214B;
            }
        }

        /// <summary>
        /// A constant hash for every instance, consistent with the eight-field Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        /// <summary>
        /// Compares kind, count, syncTime, status, detail, header, record and range in order,
        /// returning false at the first mismatch; a different runtime type is passed to
        /// base.Equals. The record and range checks use their own field-wise Equals, so nested
        /// values must match field by field.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() != typeof(DeviceSnapshot))
            {
                return base.Equals(obj);
            }
            DeviceSnapshot o = ((DeviceSnapshot)(obj));
            if (!this.kind.Equals(o.kind))
            {
                return false;
            }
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
            if (!this.range.Equals(o.range))
            {

                return false;
            }
            return true;
        }
        /// <summary>
        /// Same null handling as the other operators: object casts avoid recursion, both null gives
        /// true, and exactly one null gives false.
        /// </summary>
        public static bool operator ==(DeviceSnapshot a, DeviceSnapshot b)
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
        public static bool operator !=(DeviceSnapshot a, DeviceSnapshot b)
        {
            return (!(a == b));
        }
        /// <summary>
        /// Writes kind first and range last, with the DeviceSummary-shaped block between them. The
        /// nested record writes its four fields and range writes its two, so a reader must follow
        /// this exact order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                TrblSerializeRoot.WriteEnum<TargetMeasureState>(this.kind, writer);
                this.count.ToBinaryStream(writer);
                this.syncTime.ToBinaryStream(writer);
                TrblSerializeRoot.WriteEnum<TrackingMode2>(this.status, writer);
                this.detail.ToBinaryStream(writer);
                this.header.ToBinaryStream(writer);
                this.record.ToBinaryStream(writer);
                // Range bytes come last, directly after the nested record's mode enum.
                this.range.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads back in the order ToBinaryStream writes. Any failed read sets Parsed to RawDataOK
        /// and rethrows, with the fields read before the failure already overwritten.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The cast repeats the generic type argument and leaves the value unchanged.
                this.kind
                = ((TargetMeasureState)(TrblSerializeRoot.ReadEnum<TargetMeasureState>(reader)));
                Globals.UnPack(reader, out this.count
                );
                Globals.UnPack(reader, out this.syncTime
                );
                this.status
                = ((TrackingMode2)(TrblSerializeRoot.ReadEnum<TrackingMode2>(reader)));
                Globals.UnPack(reader, out this.detail
                );
                Globals.UnPack(reader, out this.header
                );
                Globals.UnPack(reader, out this.record
                );
                Globals.UnPack(reader, out this.range
                );
                // Set only when all eight reads have returned.
                this.Parsed = ParsedStatus.ParsingOK;
            }
            catch (Exception _ex)
            {
                this.Parsed = ParsedStatus.RawDataOK;
                throw;
            }
        }
    }
}
