/*
 * Describes the ScanComplete3 event, id 18 on interface 14, which carries the same count,
 * Offset64Value and ScanStatus as ScanComplete2Event plus a ConnectionMode, and converts it to and
 * from a binary stream. The default constructor starts with new empty values and the enum members
 * named a. The other constructor and the setters store what they get. Both serialization methods
 * handle count, data, status and mode in that order. The first three fields are therefore written
 * with the same calls as in ScanComplete2Event, with the mode appended after them. The parser
 * records its outcome in the base Parsed status.
 */
namespace App.Variables
{
    using System;

    [Brimeto.Types.DeviceEventAttribute]
    internal class ScanComplete3Event : Brimeto.Types.Devices.DeviceEventFromServer<ScanComplete3Event>
    {
        private Brimeto.Types.TU32 count;
        private Offset64Value data;
        private ScanStatus status;
        /// <summary>
        /// This is the field ScanComplete2Event does not have, and it starts as ConnectionMode.a.
        /// </summary>
        private ConnectionMode mode;
        /// <summary>
        /// Must match the 18 returned by Func_Id.
        /// </summary>
        public const byte EventId = 18;

        public ScanComplete3Event()
        {
            this.count = new Brimeto.Types.TU32();
            this.data = new Offset64Value();
            this.status = ScanStatus.a;
            this.mode = ConnectionMode.a;
        }

        public ScanComplete3Event(Brimeto.Types.TU32 count, Offset64Value data, ScanStatus status, ConnectionMode mode)
        {
            this.count = count;
            this.data = data;
            this.status = status;
            this.mode = mode;
        }

        public Brimeto.Types.TU32 Count
        {
            get
            {
                return this.count;
            }

            set
            {
                this.count = value;
            }
        }

        public Offset64Value Data
        {
            get
            {
                return this.data;
            }

            set
            {
                this.data = value;
            }
        }

        public ScanStatus Status
        {
            get
            {
                return this.status;
            }

            set
            {
                this.status = value;
            }
        }

        public ConnectionMode Mode
        {
            get
            {
                return this.mode;
            }

            set
            {
                this.mode = value;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return 18;
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "ScanComplete3";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 14;
            }
        }

        /// <summary>
        /// Mode is written last, after status, and both go through the CalrivoSerializeRoot enum
        /// writer.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this.count.ToBinaryStream(writer);
                this.data.ToBinaryStream(writer);
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<ScanStatus>(this.status, writer);
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<ConnectionMode>(this.mode, writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the four fields in the order they are written, and this.count names the field, not
        /// the count parameter. Parsed becomes Parsed only after mode is read. Any exception sets
        /// ParseError, keeps the fields already read and is rethrown.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TU32>(reader, out this.count);
                Brimeto.Types.Globals.UnPack<Offset64Value>(reader, out this.data);
                this.status = (ScanStatus)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<ScanStatus>(reader);
                this.mode = (ConnectionMode)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<ConnectionMode>(reader);
                base.Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch (System.Exception)
            {
                base.Parsed = Brimeto.Types.ParsedStatus.ParseError;
                throw;
            }
        }
    }
}
