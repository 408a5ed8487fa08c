/*
 * Describes the ScanComplete2 event, id 16 on interface 14, which carries a TU32 count, an
 * Offset64Value and a ScanStatus, and converts it to and from a binary stream. The default
 * constructor starts with new empty values and status ScanStatus.a. The other constructor and the
 * setters take values as given. ToBinaryStream and ParseBinaryStream walk the fields in the same
 * order, and the parser records success or failure in the base Parsed status.
 */
namespace App.Variables
{
    using System;

    [Brimeto.Types.DeviceEventAttribute]
    internal class ScanComplete2Event : Brimeto.Types.Devices.DeviceEventFromServer<ScanComplete2Event>
    {
        private Brimeto.Types.TU32 count;
        private Offset64Value data;
        private ScanStatus status;
        /// <summary>
        /// Kept equal to the 16 returned by Func_Id.
        /// </summary>
        public const byte EventId = 16;

        public ScanComplete2Event()
        {
            this.count = new Brimeto.Types.TU32();
            this.data = new Offset64Value();
            this.status = ScanStatus.a;
        }

        public ScanComplete2Event(Brimeto.Types.TU32 count, Offset64Value data, ScanStatus status)
        {
            this.count = count;
            this.data = data;
            this.status = status;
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

        public override byte Func_Id
        {
            get
            {
                return 16;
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
                return "ScanComplete2";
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
        /// Writes count, then data, then status. The status goes through the enum writer, which the
        /// ReadEnum call in ParseBinaryStream mirrors.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this.count.ToBinaryStream(writer);
                this.data.ToBinaryStream(writer);
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<ScanStatus>(this.status, writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Parsed is set only after all three fields have been read. On any exception it becomes
        /// ParseError, fields read before the failure keep their new values, and the exception is
        /// rethrown.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Here this.count is the field, not the count parameter of the method. UnPack
                // writes into the field through its out argument.
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TU32>(reader, out this.count);
                Brimeto.Types.Globals.UnPack<Offset64Value>(reader, out this.data);
                this.status = (ScanStatus)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<ScanStatus>(reader);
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
