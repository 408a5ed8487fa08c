/*
 * Holds one temperature reading as a DeviceValueType with type id 0x1101. The reading is made of a
 * hardware capability, an id, a name and a TD32 value. ToBinaryStream and ParseBinaryStream move
 * these four fields to and from a binary stream in declaration order. Equals, == and != compare
 * records by content.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.CommonDiagnostics
{
    /// <summary>
    /// Temperature reading
    /// </summary>
    [Data]
    internal class Temperature : DeviceValueType
    {
        /// <summary>
        /// 4353
        /// </summary>
        public const ushort TypeId = 0x1101;

        /// <summary>
        /// Wire order and comparison order both follow this declaration order.
        /// </summary>
        private TU16 hwCapability;
        private TU16 id;
        private TStringA name;
        private TD32 value;

        /// <summary>
        /// Starts all four fields as new default instances, so a freshly built reading can be
        /// compared or serialized before any parse.
        /// </summary>
        public Temperature()
        {
            this.hwCapability = new TU16();
            this.id = new TU16();
            this.name = new TStringA();
            this.value = new TD32();
        }

        /// <summary>
        /// Takes the four values as given and stores them without validation.
        /// </summary>
        public Temperature(TU16 hwCapability, TU16 id, TStringA name, TD32 value)
        {
            this.hwCapability = hwCapability;
            this.id = id;
            this.name = name;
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

        public TU16 Id
        {
            get
            {
                return this.id;
            }

            set
            {
                this.id = value;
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

        public TD32 Value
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
        /// Always yields the TypeId constant, whatever the field contents.
        /// </summary>
        public override ushort Type_Id
        {
            get
            {
                return TypeId;
            }
        }

        /// <summary>
        /// Returning a constant makes equal readings always hash alike, which the content-based
        /// Equals needs.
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

            // A subclass or any other type skips the field comparison and goes to the base class
            // Equals.
            if (!obj.GetType().Equals(typeof(Temperature)))
            {
                return base.Equals(obj);
            }

            Temperature other = (Temperature)obj;
            // All four fields must match for a true result; the checks stop at the first one that
            // differs.
            if (this.hwCapability.Equals(other.hwCapability) == false)
            {
                return false;
            }
            if (this.id.Equals(other.id) == false)
            {
                return false;
            }
            if (this.name.Equals(other.name) == false)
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
        public static bool operator ==(Temperature a, Temperature b)
        {

            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                // This also returns true when both operands are null.
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                // The object casts keep these null tests from calling this overloaded operator
                // again.
                return false;
            }
            return a.Equals(b);
        }

        /// <summary>
        /// Override != operator, based on object content values
        /// </summary>
        public static bool operator !=(Temperature a, Temperature b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Writes hardware capability, id, name and value in that order, with no extra framing;
        /// ParseBinaryStream expects the same sequence.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.hwCapability.ToBinaryStream(writer);
                this.id.ToBinaryStream(writer);
                this.name.ToBinaryStream(writer);
                this.value.ToBinaryStream(writer);
            }
            catch (System.Exception)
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
                // This must stay in the same order as ToBinaryStream, or the name and value would
                // be read from misaligned bytes.
                Globals.UnPack(reader, out this.hwCapability);
                Globals.UnPack(reader, out this.id);
                Globals.UnPack(reader, out this.name);
                Globals.UnPack(reader, out this.value);
                // Set only once every field has been read.
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // On any read error the reading is marked failed and the exception still
                // propagates. Fields read before the error keep their new values.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
