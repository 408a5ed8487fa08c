/*
 * A data value holding a label and a low and a high number, which serializes itself with the label
 * first and compares by content. Equals checks label, low and high in turn, and the == and !=
 * operators reuse it with null handling. ParseBinaryStream reads the three fields in the order
 * they are written and then sets the inherited Parsed status. Type_Id reports 12803, the same
 * constant as TypeId.
 */
using System;

namespace App.Variables
{
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [DataAttribute()]
    internal class FrameSource : DeviceValueType
    {
        private Brimeto.Types.TStringA label;
        private Brimeto.Types.TU32 low;
        private Brimeto.Types.TU32 high;
        public const ushort TypeId = 12803;

        /// <summary>
        /// Starts with the label "None" and both numbers at 0, so a source built without arguments
        /// already has explicit values to serialize and compare.
        /// </summary>
        public FrameSource()
        {
            this.label = new Brimeto.Types.TStringA("None");
            this.low = new Brimeto.Types.TU32(0);
            this.high = new Brimeto.Types.TU32(0);
        }

        /// <summary>
        /// Stores the three arguments as given, without checks; a null argument makes Equals or
        /// ToBinaryStream throw when they call into that field.
        /// </summary>
        public FrameSource(Brimeto.Types.TStringA label, Brimeto.Types.TU32 low, Brimeto.Types.TU32 high)
        {
            this.label = label;
            this.low = low;
            this.high = high;
        }

        public Brimeto.Types.TStringA Label
        {
            get
            {
                return this.label;
            }
            set
            {
                this.label = value;
            }
        }

        public Brimeto.Types.TU32 Low
        {
            get
            {
                return this.low;
            }
            set
            {
                this.low = value;
            }
        }

        public Brimeto.Types.TU32 High
        {
            get
            {
                return this.high;
            }
            set
            {
                this.high = value;
            }
        }

        public override ushort Type_Id
        {
            get
            {
                return 12803;
            }
        }

        /// <summary>
        /// Returns 0 for every instance, which stays consistent with the field-by-field Equals even
        /// after a property setter changes a field.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if ((object)obj == null)
                return false;

            // Only an exact FrameSource is compared field by field; a subclass instance or any
            // other type falls back to base.Equals.
            if (obj.GetType() != typeof(FrameSource))
                return base.Equals(obj);

            var other = ((FrameSource)(obj));
            // Example: two sources with equal label and low but high values 10 and 20 pass the
            // first two checks and return false at the high comparison.
            if (!this.label.Equals(other.label))
                return false;
            if (!this.low.Equals(other.low))
                return false;
            if (!this.high.Equals(other.high))
                return false;

            return true;
        }

        /// <summary>
        /// Null on both sides is equal and null on one side alone is not; the object casts keep
        /// these checks from calling the operator again.
        /// </summary>
        public static bool operator ==(FrameSource left, FrameSource right)
        {
            if ((object)left == null)
                return (object)right == null;

            return left.Equals(right);
        }

        public static bool operator !=(FrameSource left, FrameSource right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Wire order is label, low, high; ParseBinaryStream reads the same sequence, so both
        /// methods must change together.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ((Brimeto.Types.Devices.DeviceValueType)(this.label)).ToBinaryStream(writer);
                ((Brimeto.Types.Devices.DeviceValueType)(this.low)).ToBinaryStream(writer);
                ((Brimeto.Types.Devices.DeviceValueType)(this.high)).ToBinaryStream(writer);
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TStringA>(reader, out this.label);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TU32>(reader, out this.low);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TU32>(reader, out this.high);
                // Set after the last read succeeds; otherwise the catch sets status 3 and
                // rethrows.
                base.Parsed = ((Brimeto.Types.ParsedStatus)(1));
            }
            catch (System.Exception ex)
            {
                base.Parsed = ((Brimeto.Types.ParsedStatus)(3));
                throw;
            }
        }
    }
}
