/*
 * Defines the PanoramaUpdate event from the server, function 1 on interface 49, carrying a label,
 * a file area, a payload record and a status record. The first three fields match those of
 * FileEntryValue, but the last is a StatusRecordValue instead of a size. The stream methods write
 * and read the fields in declaration order, so their orders must stay aligned.
 */
using Brimeto.Core.FileTransfer;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Brimeto.Types.DeviceEventAttribute()]
    internal class PanoramaUpdateEvent : DeviceEventFromServer<PanoramaUpdateEvent>
    {
        private TStringA label;
        private FileArea area;
        private ComplexRecord payload;
        private StatusRecordValue status;
        public const byte FuncIdValue = 1;
        public TStringA Label
        {
            get
            {
                return label;
            }
            set
            {
                label = value;
            }
        }

        public FileArea Area
        {
            get
            {
                return area;
            }
            set
            {
                area = value;
            }
        }

        public ComplexRecord Payload
        {
            get
            {
                return payload;
            }
            set
            {
                payload = value;
            }
        }

        public StatusRecordValue Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }
        public PanoramaUpdateEvent()
        {
        label = new TStringA();
        // Starts at the enum value zero, whichever member that is.
        area = (FileArea)0;
        payload = new ComplexRecord();
        // The nested status is built empty here, with each of its four numbers created by its own
        // default constructor.
        status = new StatusRecordValue();
        }
        public PanoramaUpdateEvent(TStringA label, FileArea area, ComplexRecord payload, StatusRecordValue status)
        {
            this.label = label;
            this.area = area;
            this.payload = payload;
            this.status = status;
        }
        /// <summary>
        /// Returns the literal 1, which must be kept equal to FuncIdValue by hand.
        /// </summary>
        public override byte Func_Id
        {
            get
            {
                return 1;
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
                return "PanoramaUpdate";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 49;
            }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            label.ToBinaryStream(writer);
            TrblSerializeRoot.WriteEnum<FileArea>(this.area, writer);
            payload.ToBinaryStream(writer);
            // The status record writes its own four fields, so the whole event is the three
            // leading fields followed by code, flags, counter and timestamp.
            status.ToBinaryStream(writer);
        }

        /// <summary>
        /// Unlike PanoramaCompleteEvent, there is no catch here: Parsed is set to Complete only
        /// after all four reads succeed, and a failed read throws with Parsed unchanged.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            Globals.UnPack<TStringA>(reader, out label);
            area = TrblSerializeRoot.ReadEnum<FileArea>(reader);
            Globals.UnPack<ComplexRecord>(reader, out payload);
            Globals.UnPack<StatusRecordValue>(reader, out status);
            Parsed = ParsedStatus.Complete;
        }

    }
}
