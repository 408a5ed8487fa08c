/*
 * Describes one mounted hardware entry as a DeviceValueType with type id 0x0046. The entry holds
 * an enabled flag, a name, a part number, a capability id, a hardware interface value and a serial
 * number. Binary serialization writes and reads these six fields in declaration order through each
 * field's own writer and Globals.UnPack. The Parsed status records whether the last parse
 * completed. Equality compares all six fields by content, and the equality operators route through
 * Equals.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace Brimeto.Core.CommonTypes
{
    [Data]
    internal class MountedHw: DeviceValueType
    {
        /// <summary>
        /// 0x0046
        /// </summary>
        public const ushort TypeId = 0x0046;

        /// <summary>
        /// This field order fixes both the binary layout and the order Equals checks the fields.
        /// </summary>
        private TBool enabled;
        private TStringA name;
        private TU32 partNumber;
        private TU16 capabilityId;
        private TU8 hardwareInterface;
        private TU32 serialNumber;

        /// <summary>
        /// Fills each of the six fields with a new default instance, so no field is left unset
        /// before ParseBinaryStream or a setter replaces it.
        /// </summary>
        public MountedHw()
        {
            this.enabled = new TBool();
            this.name = new TStringA();
            this.partNumber = new TU32();
            this.capabilityId = new TU16();
            this.hardwareInterface = new TU8();
            this.serialNumber = new TU32();
        }

        /// <summary>
        /// Stores each argument directly in its field, with no validation or defaulting.
        /// </summary>
        public MountedHw(TBool enabled, TStringA name, TU32 partNumber, TU16 capabilityId, TU8 hardwareInterface, TU32 serialNumber)
        {
            this.enabled = enabled;
            this.name = name;
            this.partNumber = partNumber;
            this.capabilityId = capabilityId;
            this.hardwareInterface = hardwareInterface;
            this.serialNumber = serialNumber;
        }

        public TBool Enabled
        {
            get
            {
                return this.enabled;
            }

            set
            {
                this.enabled = value;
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

        public TU32 PartNumber
        {
            get
            {
                return this.partNumber;
            }

            set
            {
                this.partNumber = value;
            }
        }

        public TU16 CapabilityId
        {
            get
            {
                return this.capabilityId;
            }

            set
            {
                this.capabilityId = value;
            }
        }

        public TU8 HardwareInterface
        {
            get
            {
                return this.hardwareInterface;
            }

            set
            {
                this.hardwareInterface = value;
            }
        }

        public TU32 SerialNumber
        {
            get
            {
                return this.serialNumber;
            }

            set
            {
                this.serialNumber = value;
            }
        }

        /// <summary>
        /// Returns the class-level TypeId, so every instance reports the same type id regardless of
        /// its contents.
        /// </summary>
        public override ushort Type_Id
        {
            get
            {
                return TypeId;
            }
        }

        /// <summary>
        /// Every entry hashes to the same value, which keeps hashing consistent with content
        /// equality even though all fields are settable.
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

            // The field comparison runs only when the runtime type is exactly MountedHw; otherwise
            // the base class Equals decides.
            if (!obj.GetType().Equals(typeof(MountedHw)))
            {
                return base.Equals(obj);
            }

            MountedHw other = (MountedHw)obj;
            // The checks run in declaration order and return false at the first mismatch, so true
            // means all six fields compare equal.
            if (this.enabled.Equals(other.enabled) == false)
            {
                return false;
            }
            if (this.name.Equals(other.name) == false)
            {
                return false;
            }
            if (this.partNumber.Equals(other.partNumber) == false)
            {
                return false;
            }
            if (this.capabilityId.Equals(other.capabilityId) == false)
            {
                return false;
            }
            if (this.hardwareInterface.Equals(other.hardwareInterface) == false)
            {
                return false;
            }
            if (this.serialNumber.Equals(other.serialNumber) == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Override == operator, based on object content values
        /// </summary>
        public static bool operator ==(MountedHw a, MountedHw b)
        {

            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                // ReferenceEquals makes two nulls, or one instance compared with itself, equal.
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                // Casting to object stops these null checks from recursing into this operator.
                return false;
            }
            return a.Equals(b);
        }

        /// <summary>
        /// Override != operator, based on object content values
        /// </summary>
        public static bool operator !=(MountedHw a, MountedHw b)
        {
            // Always the exact opposite of ==.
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
                // The enabled flag goes first and the serial number last. Each field writes its
                // own encoding, and nothing is added between them.
                this.enabled.ToBinaryStream(writer);
                this.name.ToBinaryStream(writer);
                this.partNumber.ToBinaryStream(writer);
                this.capabilityId.ToBinaryStream(writer);
                this.hardwareInterface.ToBinaryStream(writer);
                this.serialNumber.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the six fields back in the order ToBinaryStream wrote them, then records the
        /// result in Parsed.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reordering any of these reads without changing ToBinaryStream to match would
                // shift every later field onto the wrong bytes.
                Globals.UnPack(reader, out this.enabled);
                Globals.UnPack(reader, out this.name);
                Globals.UnPack(reader, out this.partNumber);
                Globals.UnPack(reader, out this.capabilityId);
                Globals.UnPack(reader, out this.hardwareInterface);
                Globals.UnPack(reader, out this.serialNumber);
                // Marked complete only after all six reads succeed.
                Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                // A failed read leaves Parsed as Failed and rethrows. Fields read before the
                // failure keep the values already unpacked.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
