/*
 * Holds one AD channel diagnostic record as a DeviceValueType with type id 0x1102. Its eight
 * fields are a hardware capability, a channel number, a name, a unit label, high and low alert
 * flags, a raw value and a TD64 value. ToBinaryStream writes the fields in declaration order by
 * calling each field's own writer. ParseBinaryStream reads them back in that same order through
 * Globals.UnPack and records the outcome in Parsed. Equality is by content: Equals compares field
 * by field, the == and != operators route through it, and every instance hashes to the same value.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.CommonDiagnostics
{
    /// <summary>
    /// * AD data Diagnostics
    /// </summary>
    [Data]
    internal class AdChannelData : DeviceValueType
    {
        /// <summary>
        /// 4354
        /// </summary>
        public const ushort TypeId = 0x1102;

        /// <summary>
        /// The declaration order of these fields is also the order they go on the wire and the
        /// order Equals compares them.
        /// </summary>
        private TU16 hwCapability;
        private TU16 channel;
        private TStringA name;
        private TStringA unitLabel;
        private TBool alertedHigh;
        private TBool alertedLow;
        private TU16 rawValue;
        private TD64 value;

        /// <summary>
        /// Gives every field a fresh default instance, so Equals and ToBinaryStream can call into
        /// each field straight away; ParseBinaryStream later replaces all eight.
        /// </summary>
        public AdChannelData()
        {
            this.hwCapability = new TU16();
            this.channel = new TU16();
            this.name = new TStringA();
            this.unitLabel = new TStringA();
            this.alertedHigh = new TBool();
            this.alertedLow = new TBool();
            this.rawValue = new TU16();
            this.value = new TD64();
        }

        /// <summary>
        /// Assigns each argument to its field exactly as passed, with no checks, so the caller
        /// supplies every value.
        /// </summary>
        public AdChannelData(TU16 hwCapability, TU16 channel, TStringA name, TStringA unitLabel, TBool alertedHigh, TBool alertedLow, TU16 rawValue, TD64 value)
        {
            this.hwCapability = hwCapability;
            this.channel = channel;
            this.name = name;
            this.unitLabel = unitLabel;
            this.alertedHigh = alertedHigh;
            this.alertedLow = alertedLow;
            this.rawValue = rawValue;
            this.value = value;
        }

        public TU16 HwCapability
        {
            get
            {
                return this.hwCapability;
            }

            set
            {
                this.hwCapability = value;
            }
        }

        public TU16 Channel
        {
            get
            {
                return this.channel;
            }

            set
            {
                this.channel = value;
            }
        }

        public TStringA Name
        {
            get
            {
                return this.name;
            }

            set
            {
                this.name = value;
            }
        }

        public TStringA UnitLabel
        {
            get
            {
                return this.unitLabel;
            }

            set
            {
                this.unitLabel = value;
            }
        }

        public TBool AlertedHigh
        {
            get
            {
                return this.alertedHigh;
            }

            set
            {
                this.alertedHigh = value;
            }
        }

        public TBool AlertedLow
        {
            get
            {
                return this.alertedLow;
            }

            set
            {
                this.alertedLow = value;
            }
        }

        public TU16 RawValue
        {
            get
            {
                return this.rawValue;
            }

            set
            {
                this.rawValue = value;
            }
        }

        public TD64 Value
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

        /// <summary>
        /// Reports the class constant through the DeviceValueType override, so every instance
        /// carries the same type id whatever its field values.
        /// </summary>
        public override ushort Type_Id
        {
            get
            {
                return TypeId;
            }
        }

        /// <summary>
        /// A constant hash keeps hashing consistent with the content-based Equals, because any two
        /// equal records then share a hash even after their mutable fields change.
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

            // Only an object whose runtime type is exactly AdChannelData gets the field
            // comparison; any other type, a subclass included, is passed to the base class Equals.
            if (!obj.GetType().Equals(typeof(AdChannelData)))
            {
                return base.Equals(obj);
            }

            AdChannelData other = (AdChannelData)obj; //Cast the object to a AdChannelData object 
            // The first field that differs returns false, so a true result needs all eight fields
            // equal under their own Equals.
            if (this.hwCapability.Equals(other.hwCapability) == false)
            {
                return false;
            }
            if (this.channel.Equals(other.channel) == false)
            {
                return false;
            }
            if (this.name.Equals(other.name) == false)
            {
                return false;
            }
            if (this.unitLabel.Equals(other.unitLabel) == false)
            {
                return false;
            }
            if (this.alertedHigh.Equals(other.alertedHigh) == false)
            {
                return false;
            }
            if (this.alertedLow.Equals(other.alertedLow) == false)
            {
                return false;
            }
            if (this.rawValue.Equals(other.rawValue) == false)
            {
                return false;
            }
            if (this.value.Equals(other.value) == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Override == operator, based on object content values
        /// </summary>
        public static bool operator ==(AdChannelData a, AdChannelData b)
        {

            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                // ReferenceEquals covers both the same-instance case and the case where both sides
                // are null.
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                // The casts to object make these plain null tests; comparing a or b with null
                // directly would call this operator again and recurse.
                return false;
            }
            return a.Equals(b);
        }

        /// <summary>
        /// Override != operator, based on object content values
        /// </summary>
        public static bool operator !=(AdChannelData a, AdChannelData b)
        {
            // Defined as the negation of ==, so the two operators cannot disagree.
            return !(a == b);
        }

        /// <summary>
        /// Write binary
        /// </summary>
        /// <param name="writer"></param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Only the fields themselves are written, each encoding itself, with no count or
                // header added here; ParseBinaryStream must read back in exactly this order.
                this.hwCapability.ToBinaryStream(writer);
                this.channel.ToBinaryStream(writer);
                this.name.ToBinaryStream(writer);
                this.unitLabel.ToBinaryStream(writer);
                this.alertedHigh.ToBinaryStream(writer);
                this.alertedLow.ToBinaryStream(writer);
                this.rawValue.ToBinaryStream(writer);
                this.value.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Read binary
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="count"></param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The read order mirrors ToBinaryStream. If the two orders diverge, every later
                // field is decoded from the wrong bytes.
                Globals.UnPack(reader, out this.hwCapability);
                Globals.UnPack(reader, out this.channel);
                Globals.UnPack(reader, out this.name);
                Globals.UnPack(reader, out this.unitLabel);
                Globals.UnPack(reader, out this.alertedHigh);
                Globals.UnPack(reader, out this.alertedLow);
                Globals.UnPack(reader, out this.rawValue);
                Globals.UnPack(reader, out this.value);
                // Reached only after all eight fields unpack without an exception.
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // The record is flagged as failed before the exception is rethrown to the caller.
                // Fields unpacked before the failure keep their newly read values.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
