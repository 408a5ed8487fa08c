/*
 * Holds the arguments of function 17 on interface 14 and converts them to and from bytes. The
 * arguments are a ScanMode, a ScanTarget and an array of TwoPointValue vertices. ToBinaryStream
 * writes mode, target, then the array. ParseBinaryStream reads them in that order and sets Parsed,
 * or Error before rethrowing on an exception. The layout matches EstimateScanTimeRequest field for
 * field, and StartScanResponse shares this id and name.
 */
namespace App.Variables
{
    [global::Brimeto.Types.Request()]
    internal class StartScanRequest : global::Brimeto.Types.Devices.DeviceRequest<StartScanRequest>
    {
        /// <summary>
        /// Same value as StartScanResponse.FuncId, which pairs the two classes.
        /// </summary>
        public const byte FuncId = 17;
        private ScanMode _scanProgramType;

        private ScanTarget _resolution;

        private global::Brimeto.Types.TArray<TwoPointValue> _scanParametersCollection;

        /// <summary>
        /// A new empty array rather than null, so a request built this way still writes as mode
        /// zero, target zero and no vertices.
        /// </summary>
        public StartScanRequest()
        {
            _scanProgramType = default(ScanMode);
            _resolution = default(ScanTarget);
            _scanParametersCollection = new global::Brimeto.Types.TArray<TwoPointValue>();
        }

        /// <summary>
        /// The arguments are given in wire order.
        /// </summary>
        public StartScanRequest(ScanMode scanProgramType, ScanTarget resolution, global::Brimeto.Types.TArray<TwoPointValue> scanParametersCollection)
        {
            _scanProgramType = scanProgramType;
            _resolution = resolution;
            _scanParametersCollection = scanParametersCollection;
        }

        public ScanMode Mode { get => _scanProgramType; set => _scanProgramType = value; }
        public ScanTarget Target { get => _resolution; set => _resolution = value; }
        /// <summary>
        /// Each get converts the stored TArray to a plain array, and each set converts back,
        /// through TArray's explicit conversions.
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
                // 5, the same as the EstimateScanTime pair; the turn and target functions here use
                // zero.
                return 5;
            }

        }

        /// <summary>
        /// Order matters: ParseBinaryStream reads exactly this sequence, so reordering either
        /// method alone would shift every later field.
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
        /// On failure, Parsed is set to Error before the rethrow. Fields read before the failing
        /// step keep their new values; for example, the mode is already replaced if the target read
        /// throws.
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
