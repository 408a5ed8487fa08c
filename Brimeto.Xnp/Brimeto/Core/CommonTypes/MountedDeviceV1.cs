/*
 * Describes a mounted device as a value object holding a capability id, a position string, a
 * serial, a hub chain value and a command string. ToBinaryStream writes the five fields in
 * declaration order, and ParseBinaryStream reads them back in that same order. On success it sets
 * Parsed to Complete; on any exception it sets Failed and rethrows. Equals compares all five
 * fields in turn and stops at the first mismatch, and == and != build on it. Changing the field
 * order or adding a field means changing the constructors, Equals and both stream methods
 * together.
 */
namespace Brimeto.Core.CommonTypes
{
    [Brimeto.Types.Data]
    internal class MountedDeviceV1 : Brimeto.Types.Devices.DeviceValueType
    {
        /// <summary>
        /// Fields appear here in wire order, and ToBinaryStream and ParseBinaryStream both follow
        /// it.
        /// </summary>
        private Brimeto.Types.TU16 _deviceCapabilityId;
        private Brimeto.Types.TStringA _devicePosition;
        private Brimeto.Types.TU32 _deviceSerial;
        private Brimeto.Types.TU32 _hubChain;
        private Brimeto.Types.TStringA _executableCommand;
        /// <summary>
        /// Identifies this class through Type_Id; it differs from the 55, 56 and 57 used by the
        /// other classes in this namespace.
        /// </summary>
        public const ushort TypeId = 53;
        /// <summary>
        /// Gives each of the five fields a new default-constructed value, so Equals and
        /// ToBinaryStream have an object to call on.
        /// </summary>
        public MountedDeviceV1()
        {
            this._deviceCapabilityId = new Brimeto.Types.TU16();
            this._devicePosition = new Brimeto.Types.TStringA();
            this._deviceSerial = new Brimeto.Types.TU32();
            this._hubChain = new Brimeto.Types.TU32();
            this._executableCommand = new Brimeto.Types.TStringA();
        }
        /// <summary>
        /// Takes the fields in wire order and stores them without checks.
        /// </summary>
        public MountedDeviceV1(Brimeto.Types.TU16 deviceCapabilityId, Brimeto.Types.TStringA devicePosition, Brimeto.Types.TU32 deviceSerial, Brimeto.Types.TU32 hubChain, Brimeto.Types.TStringA executableCommand)
        {
            this._deviceCapabilityId = deviceCapabilityId;
            this._devicePosition = devicePosition;
            this._deviceSerial = deviceSerial;
            this._hubChain = hubChain;
            this._executableCommand = executableCommand;
        }
        public Brimeto.Types.TU16 DeviceCapabilityId
        {
            get
            {
                return this._deviceCapabilityId;
            }
            set
            {
                this._deviceCapabilityId = value;
            }
        }
        public Brimeto.Types.TStringA DevicePosition
        {
            get
            {
                return this._devicePosition;
            }
            set
            {
                this._devicePosition = value;
            }
        }
        public Brimeto.Types.TU32 DeviceSerial
        {
            get
            {
                return this._deviceSerial;
            }
            set
            {
                this._deviceSerial = value;
            }
        }
        public Brimeto.Types.TU32 HubChain
        {
            get
            {
                return this._hubChain;
            }
            set
            {
                this._hubChain = value;
            }
        }
        public Brimeto.Types.TStringA ExecutableCommand
        {
            get
            {
                return this._executableCommand;
            }
            set
            {
                this._executableCommand = value;
            }
        }
        public override ushort Type_Id
        {
            get
            {
                return TypeId;
            }
        }
        /// <summary>
        /// Returns 0 for every instance, which keeps equal objects on equal hash codes whatever
        /// their fields hold.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }
            // Only an exact MountedDeviceV1 gets the field comparison; any other type, subclasses
            // included, falls to base.Equals.
            if ((obj.GetType() == typeof(MountedDeviceV1)))
            {
                MountedDeviceV1 b = ((MountedDeviceV1)(obj));
                // Checks run in wire order and return false at the first field that differs, so
                // later fields are not compared.
                if ((this._deviceCapabilityId.Equals(b._deviceCapabilityId) == false))
                {
                    return false;
                }
                if ((this._devicePosition.Equals(b._devicePosition) == false))
                {
                    return false;
                }
                if ((this._deviceSerial.Equals(b._deviceSerial) == false))
                {
                    return false;
                }
                if ((this._hubChain.Equals(b._hubChain) == false))
                {
                    return false;
                }
                if ((this._executableCommand.Equals(b._executableCommand) == false))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }
        /// <summary>
        /// Null on both sides counts as equal and null only on the left is unequal; otherwise
        /// Equals decides, which also handles a null right side.
        /// </summary>
        public static bool operator ==(MountedDeviceV1 a, MountedDeviceV1 b)
        {
            if ((((object)(a)) == null)
                        && (((object)(b)) == null))
            {
                return true;
            }
            if ((((object)(a)) == null))
            {
                return false;
            }
            return a.Equals(((object)(b)));
        }
        public static bool operator !=(MountedDeviceV1 a, MountedDeviceV1 b)
        {
            return (!(a == b));
        }
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Each field writes itself in turn; the catch only rethrows, so a failure leaves
                // whatever was already written on the stream.
                this._deviceCapabilityId.ToBinaryStream(writer);
                this._devicePosition.ToBinaryStream(writer);
                this._deviceSerial.ToBinaryStream(writer);
                this._hubChain.ToBinaryStream(writer);
                this._executableCommand.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Brimeto.Types.Globals.UnPack(reader, out this._deviceCapabilityId);
                Brimeto.Types.Globals.UnPack(reader, out this._devicePosition);
                Brimeto.Types.Globals.UnPack(reader, out this._deviceSerial);
                Brimeto.Types.Globals.UnPack(reader, out this._hubChain);
                // Complete is set only after all five reads succeed.
                Brimeto.Types.Globals.UnPack(reader, out this._executableCommand);
                this.Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                // Fields read before the failing one keep their new values; Parsed records the
                // failure and the exception still reaches the caller.
                this.Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }
}
