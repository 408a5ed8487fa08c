/*
 * A three-field data value (kind, value, label) that serializes itself in that order and compares
 * by content. Equals checks the fields one after another and stops at the first difference, and
 * the == and != operators route through it while handling null on the left. ParseBinaryStream
 * reads the fields back in the write order and then sets the inherited Parsed status. Type_Id
 * reports 5001, the same constant exposed as TypeId.
 */
using System;

namespace App.Variables
{
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [DataAttribute()]
    internal class FrameSettings : DeviceValueType
    {
        private Brimeto.Types.TU8 kind;
        private Brimeto.Types.TU32 value;
        private Brimeto.Types.TStringA label;
        public const ushort TypeId = 5001;

        /// <summary>
        /// Every field starts as a fresh library value rather than null, which Equals and
        /// ToBinaryStream rely on, since both call methods on each field.
        /// </summary>
        public FrameSettings()
        {
            this.kind = new Brimeto.Types.TU8();
            this.value = new Brimeto.Types.TU32();
            this.label = new Brimeto.Types.TStringA();
        }

        public FrameSettings(Brimeto.Types.TU8 kind, Brimeto.Types.TU32 value, Brimeto.Types.TStringA label)
        {
            this.kind = kind;
            this.value = value;
            this.label = label;
        }

        public Brimeto.Types.TU8 Kind
        {
            get
            {
                return this.kind;
            }
            set
            {
                this.kind = value;
            }
        }

        public Brimeto.Types.TU32 Value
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

        public override ushort Type_Id
        {
            get
            {
                return 5001;
            }
        }

        /// <summary>
        /// Returns 0 for every instance, so hashing never disagrees with the field-by-field Equals,
        /// even after a setter changes a field; hash-based collections then tell instances apart by
        /// Equals alone.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if ((object)obj == null)
                return false;

            // An object of any other type, including a subclass of FrameSettings, is compared by
            // base.Equals instead of field by field.
            if (obj.GetType() != typeof(FrameSettings))
                return base.Equals(obj);

            var other = ((FrameSettings)(obj));
            // Example: two settings with equal kind and value but different labels pass the first
            // two checks and return false at the label check.
            if (!this.kind.Equals(other.kind))
                return false;
            if (!this.value.Equals(other.value))
                return false;
            if (!this.label.Equals(other.label))
                return false;

            return true;
        }

        /// <summary>
        /// The object casts keep these checks from calling this operator again. null == null is
        /// true, null == x is false, and x == null reaches Equals, which returns false for null.
        /// </summary>
        public static bool operator ==(FrameSettings left, FrameSettings right)
        {
            if ((object)left == null)
                return (object)right == null;

            return left.Equals(right);
        }

        public static bool operator !=(FrameSettings left, FrameSettings right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Writes kind, value and label in that order, each cast to DeviceValueType so its own
        /// encoding is used; ParseBinaryStream must read the same sequence.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ((Brimeto.Types.Devices.DeviceValueType)(this.kind)).ToBinaryStream(writer);
                ((Brimeto.Types.Devices.DeviceValueType)(this.value)).ToBinaryStream(writer);
                ((Brimeto.Types.Devices.DeviceValueType)(this.label)).ToBinaryStream(writer);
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
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TU8>(reader, out this.kind);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TU32>(reader, out this.value);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TStringA>(reader, out this.label);
                // Reached only after all three fields are read; a failure partway leaves earlier
                // fields replaced, sets status 3 and rethrows.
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
