/*
 * Holds the device's reply to the video start call: a TBlob payload and an ExtendedStatusRecord
 * header. ToBinaryStream writes the payload before the header, and ParseBinaryStream reads them in
 * that order, so changing one method requires changing the other. Its function id 2, interface 27,
 * name and timeout 10 are the same as StartVideoRequest's.
 */
namespace App.Variables {
    [System.Obsolete]
    [Brimeto.Types.ResponseAttribute]
    internal class StartVideoResponse : Brimeto.Types.Devices.DeviceResponse<StartVideoResponse> {
        private Brimeto.Types.TBlob payload;
        private ExtendedStatusRecord header;
        public const byte Code = 2;
        /// <summary>
        /// Both fields start as new instances, so a fresh reply can be serialized without setup.
        /// </summary>
        public StartVideoResponse() {
            this.payload = new Brimeto.Types.TBlob();
            this.header = new ExtendedStatusRecord();
        }
        /// <summary>
        /// Stores the payload and header as given, without validation.
        /// </summary>
        public StartVideoResponse(Brimeto.Types.TBlob payload, ExtendedStatusRecord header) {
            this.payload = payload;
            this.header = header;
        }
        public Brimeto.Types.TBlob Payload {
            get {
                return this.payload;
            }
            set {
                this.payload = value;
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
                return 2;
            }
        }
        public override string Func_Name {
            get {
                return "StartVideo";
            }
        }
        public override byte Func_InterfaceId {
            get {
                return 27;
            }
        }
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return (Brimeto.Types.TU16)(ushort)10;
            }
        }
        /// <summary>
        /// The payload goes first and the header last. This is the reverse of putting a status
        /// before data, so readers must expect the blob first.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                ((Brimeto.Types.Devices.DeviceValueType)this.payload).ToBinaryStream(writer);
                this.header.ToBinaryStream(writer);
            } catch (System.Exception) {
                throw;
            }
        }
        /// <summary>
        /// Reads the payload and then the header. On failure, Parsed becomes ParseError, the
        /// exception is rethrown, and a payload read before the failure stays assigned.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TBlob>(reader, out this.payload);
                Brimeto.Types.Globals.UnPack<ExtendedStatusRecord>(reader, out this.header);
                base.Parsed = Brimeto.Types.ParsedStatus.Parsed;
            } catch (System.Exception) {
                base.Parsed = Brimeto.Types.ParsedStatus.ParseError;
                throw;
            }
        }
    }
}
