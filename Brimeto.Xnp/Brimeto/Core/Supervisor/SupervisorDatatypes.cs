/*
 * Declares three binary-serializable value types derived from DeviceValueType: a client record,
 * plus two traffic log entries that pair a client with a device, one with the client in From and
 * one with the client in To. Each type reports a fixed Type_Id, writes its fields to a
 * BinaryWriter in a fixed order, and reads them back in that same order through Globals.UnPack.
 * Both log entries embed a ClientInfo, so the ClientInfo layout is nested inside theirs. Equality
 * compares fields one by one, and every GetHashCode returns the constant 0.
 */
namespace Brimeto.Core.Supervisor
{
    using System;
    using System.IO;
    using Brimeto.Core.CommonTypes;
    using Brimeto.Core.XnpProtocol;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>
    /// Holds a TU16 address, a TStringA name, an access level and an array of TU16 values stored as
    /// registeredToDevices.
    /// </summary>
    [Data]
    internal class ClientInfo : DeviceValueType
    {
        /// <summary>
        /// Returned by Type_Id; each of the three types in this namespace has its own constant.
        /// </summary>
        public const ushort TypeId = 35969;

        private TU16 address;

        private TStringA name;

        private InstrumentAccessLevel accessLevel;

        private TArray<TU16> registeredToDevices;

        public ClientInfo()
        {
            this.Address = new TU16();
            this.Name = new TStringA();
            // A new ClientInfo starts Locked, and the other fields get empty instances, so Equals
            // and ToBinaryStream can run on a default-built object.
            this.AccessLevel = InstrumentAccessLevel.Locked;
            // Sets the backing field directly, because the RegisteredToDevices property takes and
            // returns a TU16[] rather than a TArray<TU16>.
            this.registeredToDevices = new TArray<TU16>();
        }

        /// <summary>
        /// Arguments are stored as given, with no null checks.
        /// </summary>
        public ClientInfo(
            TU16 address,
            TStringA name,
            InstrumentAccessLevel accessLevel,
            TArray<TU16> registeredToDevices)
        {
            this.Address = address;
            this.Name = name;
            this.AccessLevel = accessLevel;
            this.registeredToDevices = registeredToDevices;
        }

        public TU16 Address
        {
            get { return this.address; }
            set { this.address = value; }
        }

        public TStringA Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public InstrumentAccessLevel AccessLevel
        {
            get { return this.accessLevel; }
            set { this.accessLevel = value; }
        }

        /// <summary>
        /// Converts between TArray&lt;TU16&gt; and TU16[] through explicit conversion operators on
        /// TArray&lt;TU16&gt;, and the getter converts again on every read.
        /// </summary>
        public TU16[] RegisteredToDevices
        {
            get { return (TU16[])this.registeredToDevices; }
            set { this.registeredToDevices = (TArray<TU16>)value; }
        }

        public override ushort Type_Id
        {
            get { return ClientInfo.TypeId; }
        }

        /// <summary>
        /// A constant hash keeps the rule that equal objects hash alike, but it means all instances
        /// share one bucket, so a hashed set or dictionary tells them apart only through Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Null gives false; an object whose runtime type is not exactly ClientInfo, including a
        /// subclass, is passed to base.Equals. Otherwise the four fields are compared in order, and
        /// the first mismatch returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (null == obj)
            {
                return false;
            }

            if (obj.GetType() != typeof(ClientInfo))
            {
                return base.Equals(obj);
            }

            ClientInfo other = (ClientInfo)obj;
            if (!this.Address.Equals(other.Address))
            {
                return false;
            }

            if (!this.Name.Equals(other.Name))
            {
                return false;
            }

            if (!this.AccessLevel.Equals(other.AccessLevel))
            {
                return false;
            }

            // Compares the backing TArray<TU16> objects with TArray's own Equals, not through the
            // converted arrays.
            if (!this.registeredToDevices.Equals(other.registeredToDevices))
            {
                return false;
            }

            return true;
        }

        public static bool operator ==(ClientInfo a, ClientInfo b)
        {
            // The cast to object makes this a reference null test instead of a recursive call to
            // this operator, so two nulls are equal and a null left side never reaches Equals.
            if (a == (object)null)
            {
                return b == (object)null;
            }

            // A null right side reaches Equals, which returns false.
            return a.Equals(b);
        }

        public static bool operator !=(ClientInfo a, ClientInfo b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Writes Address, Name, AccessLevel and the device array in that order. ParseBinaryStream
        /// reads the same order, so the two methods must change together. The catch only rethrows,
        /// so any exception reaches the caller unchanged.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.Address.ToBinaryStream(writer);
                this.Name.ToBinaryStream(writer);
                // The enum goes through TrblSerializeRoot.WriteEnum rather than a plain integer
                // write, and is read back with the matching ReadEnum.
                TrblSerializeRoot.WriteEnum<InstrumentAccessLevel>(this.AccessLevel, writer);
                this.registeredToDevices.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // UnPack fills the backing fields through out parameters, which is why fields are
                // used here and not properties.
                Globals.UnPack(reader, out this.address);
                Globals.UnPack(reader, out this.name);
                this.AccessLevel =
                    (InstrumentAccessLevel)TrblSerializeRoot.ReadEnum<InstrumentAccessLevel>(reader);
                Globals.UnPack(reader, out this.registeredToDevices);
                // Parsed becomes Complete only after all four reads succeed. On any exception it
                // becomes Failed and the exception is rethrown; fields read before the failure
                // keep their new values.
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// A log entry whose From is a ClientInfo and whose To is a DeviceInfo, carrying an XnpHeader,
    /// an FiHeader and a TBlob message.
    /// </summary>
    [Data]
    internal class TrafficLogClient : DeviceValueType
    {
        public const ushort TypeId = 21633;

        private ClientInfo from;

        private DeviceInfo to;

        private XnpHeader xnpHead;

        private FiHeader fiHead;

        private TBlob message;

        /// <summary>
        /// Every field starts as an empty instance, so Equals and ToBinaryStream work on a
        /// default-built entry.
        /// </summary>
        public TrafficLogClient()
        {
            this.From = new ClientInfo();
            this.To = new DeviceInfo();
            this.XnpHead = new XnpHeader();
            this.FiHead = new FiHeader();
            this.Message = new TBlob();
        }

        public TrafficLogClient(
            ClientInfo from,
            DeviceInfo to,
            XnpHeader xnpHead,
            FiHeader fiHead,
            TBlob message)
        {
            this.From = from;
            this.To = to;
            this.XnpHead = xnpHead;
            this.FiHead = fiHead;
            this.Message = message;
        }

        public ClientInfo From
        {
            get { return this.from; }
            set { this.from = value; }
        }

        public DeviceInfo To
        {
            get { return this.to; }
            set { this.to = value; }
        }

        public XnpHeader XnpHead
        {
            get { return this.xnpHead; }
            set { this.xnpHead = value; }
        }

        public FiHeader FiHead
        {
            get { return this.fiHead; }
            set { this.fiHead = value; }
        }

        public TBlob Message
        {
            get { return this.message; }
            set { this.message = value; }
        }

        public override ushort Type_Id
        {
            get { return TrafficLogClient.TypeId; }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Same pattern as ClientInfo.Equals: exact runtime type check, then a field-by-field
        /// comparison in which From recurses into ClientInfo.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (null == obj)
            {
                return false;
            }

            if (obj.GetType() != typeof(TrafficLogClient))
            {
                return base.Equals(obj);
            }

            TrafficLogClient other = (TrafficLogClient)obj;
            if (!this.From.Equals(other.From))
            {
                return false;
            }

            if (!this.To.Equals(other.To))
            {
                return false;
            }

            if (!this.XnpHead.Equals(other.XnpHead))
            {
                return false;
            }

            if (!this.FiHead.Equals(other.FiHead))
            {
                return false;
            }

            if (!this.Message.Equals(other.Message))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Null-safe in the same way as the ClientInfo operator: the object cast avoids recursion,
        /// and two nulls compare equal.
        /// </summary>
        public static bool operator ==(TrafficLogClient a, TrafficLogClient b)
        {
            if (a == (object)null)
            {
                return b == (object)null;
            }

            return a.Equals(b);
        }

        public static bool operator !=(TrafficLogClient a, TrafficLogClient b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Order on the wire: From, To, XnpHead, FiHead, Message. From writes the four ClientInfo
        /// fields inline, so any change to the ClientInfo layout also changes this one.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.From.ToBinaryStream(writer);
                this.To.ToBinaryStream(writer);
                this.XnpHead.ToBinaryStream(writer);
                this.FiHead.ToBinaryStream(writer);
                this.Message.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads in the same order that ToBinaryStream writes. Complete is set only after the
        /// message blob is read; any exception sets Failed and is rethrown.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out this.from);
                Globals.UnPack(reader, out this.to);
                Globals.UnPack(reader, out this.xnpHead);
                Globals.UnPack(reader, out this.fiHead);
                Globals.UnPack(reader, out this.message);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// Same field order as TrafficLogClient but with the From and To types swapped, so its stream
    /// begins with a DeviceInfo encoding instead of a ClientInfo one.
    /// </summary>
    [Data]
    internal class TrafficLogDevice : DeviceValueType
    {
        public const ushort TypeId = 9438;

        private DeviceInfo from;

        private ClientInfo to;

        private XnpHeader xnpHead;

        private FiHeader fiHead;

        private TBlob message;

        /// <summary>
        /// Starts From and To as empty DeviceInfo and ClientInfo instances, the reverse of
        /// TrafficLogClient.
        /// </summary>
        public TrafficLogDevice()
        {
            this.From = new DeviceInfo();
            this.To = new ClientInfo();
            this.XnpHead = new XnpHeader();
            this.FiHead = new FiHeader();
            this.Message = new TBlob();
        }

        public TrafficLogDevice(
            DeviceInfo from,
            ClientInfo to,
            XnpHeader xnpHead,
            FiHeader fiHead,
            TBlob message)
        {
            this.From = from;
            this.To = to;
            this.XnpHead = xnpHead;
            this.FiHead = fiHead;
            this.Message = message;
        }

        public DeviceInfo From
        {
            get { return this.from; }
            set { this.from = value; }
        }

        public ClientInfo To
        {
            get { return this.to; }
            set { this.to = value; }
        }

        public XnpHeader XnpHead
        {
            get { return this.xnpHead; }
            set { this.xnpHead = value; }
        }

        public FiHeader FiHead
        {
            get { return this.fiHead; }
            set { this.fiHead = value; }
        }

        public TBlob Message
        {
            get { return this.message; }
            set { this.message = value; }
        }

        public override ushort Type_Id
        {
            get { return TrafficLogDevice.TypeId; }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Checks the exact runtime type, then compares From, To, the two headers and the message
        /// in order; the first mismatch returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (null == obj)
            {
                return false;
            }

            if (obj.GetType() != typeof(TrafficLogDevice))
            {
                return base.Equals(obj);
            }

            TrafficLogDevice other = (TrafficLogDevice)obj;
            if (!this.From.Equals(other.From))
            {
                return false;
            }

            if (!this.To.Equals(other.To))
            {
                return false;
            }

            if (!this.XnpHead.Equals(other.XnpHead))
            {
                return false;
            }

            if (!this.FiHead.Equals(other.FiHead))
            {
                return false;
            }

            if (!this.Message.Equals(other.Message))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The object casts give a reference null test without calling this operator again.
        /// </summary>
        public static bool operator ==(TrafficLogDevice a, TrafficLogDevice b)
        {
            if (a == (object)null)
            {
                return b == (object)null;
            }

            return a.Equals(b);
        }

        public static bool operator !=(TrafficLogDevice a, TrafficLogDevice b)
        {
            return !(a == b);
        }

        /// <summary>
        /// The DeviceInfo is written first and the nested ClientInfo second; ParseBinaryStream must
        /// read them in the same order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.From.ToBinaryStream(writer);
                this.To.ToBinaryStream(writer);
                this.XnpHead.ToBinaryStream(writer);
                this.FiHead.ToBinaryStream(writer);
                this.Message.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Mirrors ToBinaryStream field for field. Parsed is Complete only when all five reads
        /// succeed; otherwise it is Failed and the exception propagates.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out this.from);
                Globals.UnPack(reader, out this.to);
                Globals.UnPack(reader, out this.xnpHead);
                Globals.UnPack(reader, out this.fiHead);
                Globals.UnPack(reader, out this.message);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
