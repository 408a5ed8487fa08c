/*
 * Holds the device's reply to the manual capture call: a file name, the FileArea the file belongs
 * to, and an ExtendedStatusRecord header. ToBinaryStream writes the file name, then the area as an
 * enum, then the header. ParseBinaryStream reads them in that order, so both methods must stay in
 * step. Its function id 1, interface 27, name and timeout 60 are the same values
 * CaptureImageManualRequest returns.
 */
namespace App.Variables {
    [System.Obsolete]
    [Brimeto.Types.ResponseAttribute]
    internal class CaptureImageManualResponse : Brimeto.Types.Devices.DeviceResponse<CaptureImageManualResponse> {
        private Brimeto.Types.TStringA fileName;
        private Brimeto.Core.FileTransfer.FileArea area;
        private ExtendedStatusRecord header;
        public const byte Code = 1;
        /// <summary>
        /// Area is set to default(FileArea), the enum's zero value, while the file name and header
        /// get new empty instances. This lets a fresh object be serialized without setup.
        /// </summary>
        public CaptureImageManualResponse() {
            this.fileName = new Brimeto.Types.TStringA();
            this.area = default(Brimeto.Core.FileTransfer.FileArea);
            this.header = new ExtendedStatusRecord();
        }
        /// <summary>
        /// Stores the arguments as they are. No check ties the file name to the area or the header.
        /// </summary>
        public CaptureImageManualResponse(Brimeto.Types.TStringA fileName, Brimeto.Core.FileTransfer.FileArea area, ExtendedStatusRecord header) {
            this.fileName = fileName;
            this.area = area;
            this.header = header;
        }
        public Brimeto.Types.TStringA FileName {
            get {
                return this.fileName;
            }
            set {
                this.fileName = value;
            }
        }
        public Brimeto.Core.FileTransfer.FileArea Area {
            get {
                return this.area;
            }
            set {
                this.area = value;
            }
        }
        public ExtendedStatusRecord Header {
            get {
                return this.header;
            }
            set {
                this.header = value;
            }
        }
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        public override byte Func_Id {
            get {
                return 1;
            }
        }
        public override string Func_Name {
            get {
                return "CaptureImageManual";
            }
        }
        public override byte Func_InterfaceId {
            get {
                return 27;
            }
        }
        /// <summary>
        /// Same timeout of 60 as the matching request.
        /// </summary>
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return (Brimeto.Types.TU16)(ushort)60;
            }
        }
        /// <summary>
        /// The wire layout is file name, area, header. The file name is cast to DeviceValueType to
        /// reach its writer, and the header writes itself.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                ((Brimeto.Types.Devices.DeviceValueType)this.fileName).ToBinaryStream(writer);
                Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<Brimeto.Core.FileTransfer.FileArea>((object)this.area, writer);
                this.header.ToBinaryStream(writer);
            } catch (System.Exception) {
                throw;
            }
        }
        /// <summary>
        /// Mirrors ToBinaryStream field by field. On an exception, Parsed becomes ParseError and
        /// the exception is rethrown, leaving any fields already read updated.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TStringA>(reader, out this.fileName);
                // Area is read as an enum between the string and the header, matching its position
                // in ToBinaryStream.
                this.area = (Brimeto.Core.FileTransfer.FileArea)(object)Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<Brimeto.Core.FileTransfer.FileArea>(reader);
                Brimeto.Types.Globals.UnPack<ExtendedStatusRecord>(reader, out this.header);
                base.Parsed = Brimeto.Types.ParsedStatus.Parsed;
            } catch (System.Exception) {
                base.Parsed = Brimeto.Types.ParsedStatus.ParseError;
                throw;
            }
        }
    }
}
