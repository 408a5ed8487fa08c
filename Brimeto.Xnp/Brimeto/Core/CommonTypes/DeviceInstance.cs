/*
 * Holds a device's type byte and 32-bit serial as a value object that compares field by field and
 * round-trips through a binary stream. ToBinaryStream writes the type and then the serial.
 * ParseBinaryStream reads them back in that same order and records the outcome in Parsed, so the
 * two methods must change together. Equality, == and != all go through Equals.
 */
namespace Brimeto.Core.CommonTypes
{
    [Brimeto.Types.Data]
    internal class DeviceInstance : Brimeto.Types.Devices.DeviceValueType
    {
        /// <summary>
        /// Written and read first on the stream; the parameterless constructor fills it with a new
        /// value.
        /// </summary>
        private Brimeto.Types.TU8 _type;
        private Brimeto.Types.TU32 _serial;
        /// <summary>
        /// Returned by Type_Id, so the value can be read through a DeviceValueType reference; the
        /// other classes in this namespace use 53, 55 and 56.
        /// </summary>
        public const ushort TypeId = 57;
        public DeviceInstance()
        {
            this._type = new Brimeto.Types.TU8();
            this._serial = new Brimeto.Types.TU32();
        }
        /// <summary>
        /// Stores the arguments as given, with no checks.
        /// </summary>
        public DeviceInstance(Brimeto.Types.TU8 type, Brimeto.Types.TU32 serial)
        {
            this._type = type;
            this._serial = serial;
        }
        public Brimeto.Types.TU8 Type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }
        public Brimeto.Types.TU32 Serial
        {
            get
            {
                return this._serial;
            }
            set
            {
                this._serial = value;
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
        /// Every instance hashes to 0, so any two instances that Equals calls equal always share a
        /// hash code.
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
            // The exact-type test means a subclass instance is not compared field by field and
            // goes to base.Equals instead.
            if ((obj.GetType() == typeof(DeviceInstance)))
            {
                DeviceInstance b = ((DeviceInstance)(obj));
                if ((this._type.Equals(b._type) == false))
                {
                    return false;
                }
                if ((this._serial.Equals(b._serial) == false))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }
        public static bool operator ==(DeviceInstance a, DeviceInstance b)
        {
            // Two null references are equal and a null left side against a non-null right is not;
            // otherwise Equals decides, which returns false for a null right side.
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
        public static bool operator !=(DeviceInstance a, DeviceInstance b)
        {
            return (!(a == b));
        }
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this._type.ToBinaryStream(writer);
                this._serial.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads the type then the serial, matching the order ToBinaryStream writes.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Brimeto.Types.Globals.UnPack(reader, out this._type);
                Brimeto.Types.Globals.UnPack(reader, out this._serial);
                this.Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                // Marks the object Failed before rethrowing; a type already read before the
                // failure stays in _type.
                this.Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }
}
