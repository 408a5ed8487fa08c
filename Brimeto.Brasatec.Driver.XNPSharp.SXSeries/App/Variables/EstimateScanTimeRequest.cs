/*
 * Holds the arguments of function 18 on interface 14 and converts them to and from bytes. The
 * arguments are a ScanMode, a ScanTarget and an array of TwoPointValue vertices. ToBinaryStream
 * writes the two enums and then the vertex array. ParseBinaryStream reads them back in that same
 * order, so the two methods must change together. ParseBinaryStream also records success or
 * failure in Parsed. The fields and wire format match StartScanRequest; of the members shown, only
 * Func_Id and Func_Name differ.
 */
namespace App.Variables
{
    [global::Brimeto.Types.Request()]
    internal class EstimateScanTimeRequest : global::Brimeto.Types.Devices.DeviceRequest<EstimateScanTimeRequest>
    {
        /// <summary>
        /// Same value as EstimateScanTimeResponse.FuncId, which pairs this request with that
        /// response.
        /// </summary>
        public const byte FuncId = 18;
        private ScanMode _scanProgramType;

        private ScanTarget _resolution;

        private global::Brimeto.Types.TArray<TwoPointValue> _scanParametersCollection;

        /// <summary>
        /// Both enums start at their zero value and the vertex array starts empty rather than null,
        /// so a request built this way can be written at once as mode zero, target zero and no
        /// vertices.
        /// </summary>
        public EstimateScanTimeRequest()
        {
            _scanProgramType = default(ScanMode);
            _resolution = default(ScanTarget);
            _scanParametersCollection = new global::Brimeto.Types.TArray<TwoPointValue>();
        }

        /// <summary>
        /// The arguments are given in wire order: mode, target, then vertices.
        /// </summary>
        public EstimateScanTimeRequest(ScanMode scanProgramType, ScanTarget resolution, global::Brimeto.Types.TArray<TwoPointValue> scanParametersCollection)
        {
            _scanProgramType = scanProgramType;
            _resolution = resolution;
            _scanParametersCollection = scanParametersCollection;
        }

        public ScanMode Mode { get => _scanProgramType; set => _scanProgramType = value; }
        public ScanTarget Target { get => _resolution; set => _resolution = value; }
        /// <summary>
        /// Each get converts the stored TArray to a plain array, and each set converts the other
        /// way, through TArray's explicit conversions.
        /// </summary>
        public TwoPointValue[] Vertices { get => (TwoPointValue[])_scanParametersCollection; set => _scanParametersCollection = (global::Brimeto.Types.TArray<TwoPointValue>)value; }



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
                return "EstimateScanTimePolygonalFrameAngularResolution";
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
                // The same timeout as StartScanRequest.
                return 5;
            }

        }

        /// <summary>
        /// Writes mode, then target, then the vertex array, with nothing added between them. The
        /// catch only rethrows, so failures reach the caller unchanged.
        /// </summary>
        public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
        {
            try
            {
                global::Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<ScanMode>(this._scanProgramType, writer);
                global::Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<ScanTarget>(this._resolution, writer);
                this._scanParametersCollection.ToBinaryStream(writer);
            }
            catch (global::System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the fields in exactly the order ToBinaryStream writes them. If the array UnPack
        /// throws, mode and target already hold their new values, Parsed becomes Error, and the
        /// exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
        {
            try
            {
                this._scanProgramType = (ScanMode)global::Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<ScanMode>(reader);
                this._resolution = (ScanTarget)global::Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<ScanTarget>(reader);
                global::Brimeto.Types.Globals.UnPack(reader, out this._scanParametersCollection);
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
