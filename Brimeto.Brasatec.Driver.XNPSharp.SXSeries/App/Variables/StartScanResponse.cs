/*
 * Holds the TStringA that function 17 returns and converts it to and from bytes. Its id, name,
 * interface and timeout repeat those of StartScanRequest. ToBinaryStream writes the one string.
 * ParseBinaryStream unpacks it and sets Parsed, or Error before rethrowing on an exception.
 */
namespace App.Variables
{
    [global::Brimeto.Types.Response()]
    internal class StartScanResponse : global::Brimeto.Types.Devices.DeviceResponse<StartScanResponse>
    {
        public const byte FuncId = 17;
        global::Brimeto.Types.TStringA _scanLogFile;

        public StartScanResponse()
        {
            // Starts with a new TStringA, so Text and ToBinaryStream have a value before any
            // parse.
            _scanLogFile = new global::Brimeto.Types.TStringA();
        }
        public StartScanResponse(global::Brimeto.Types.TStringA scanLogFile)
        {
            _scanLogFile = scanLogFile;
        }
        /// <summary>
        /// Returns and replaces the stored value as is, with no conversion.
        /// </summary>
        public global::Brimeto.Types.TStringA Text { get => _scanLogFile; set => _scanLogFile = value; }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return FuncId;
            }

        }

        public override string Func_Name
        {
            get
            {
                return "StartScanPolygonalFrameAngularResolution";
            }

        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 14;
            }

        }

        public override global::Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return 5;
            }

        }

        public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
        {
            try
            {
                // The payload is the string alone; this method writes nothing before or after it.
                this._scanLogFile.ToBinaryStream(writer);
            }
            catch (global::System.Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
        {
            try
            {
                // UnPack assigns the field through out, so the old value is replaced without being
                // read.
                global::Brimeto.Types.Globals.UnPack(reader, out this._scanLogFile);
                Parsed = global::Brimeto.Types.ParsedStatus.Parsed;
            }
            catch (global::System.Exception)
            {
                Parsed = global::Brimeto.Types.ParsedStatus.Error;
                throw;
            }
        }
    }
}
