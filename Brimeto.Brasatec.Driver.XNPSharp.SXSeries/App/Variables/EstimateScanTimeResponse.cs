/*
 * Holds the single QuadValue that function 18 returns and converts it to and from bytes. The
 * payload is exactly that one value: ToBinaryStream writes it, and ParseBinaryStream unpacks it.
 * ParseBinaryStream then marks Parsed, or Error before rethrowing on an exception. Func_Id,
 * Func_Name, the interface id and the timeout repeat those of EstimateScanTimeRequest.
 */
namespace App.Variables
{
    [global::Brimeto.Types.Response()]
    internal class EstimateScanTimeResponse : global::Brimeto.Types.Devices.DeviceResponse<EstimateScanTimeResponse>
    {
        public const byte FuncId = 18;
        QuadValue _timeEstimateValues;

        public EstimateScanTimeResponse()
        {
            // Starts with a new QuadValue so that Estimate and ToBinaryStream have a value before
            // any parse.
            _timeEstimateValues = new QuadValue();
        }
        public EstimateScanTimeResponse(QuadValue timeEstimateValues)
        {
            _timeEstimateValues = timeEstimateValues;
        }
        public QuadValue Estimate { get => _timeEstimateValues; set => _timeEstimateValues = value; }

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
                return 5;
            }

        }

        public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
        {
            try
            {
                // The estimate alone is the whole payload; this method writes nothing before or
                // after it.
                this._timeEstimateValues.ToBinaryStream(writer);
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
                // UnPack assigns the field through out, so the earlier value is overwritten and
                // never read.
                global::Brimeto.Types.Globals.UnPack(reader, out this._timeEstimateValues);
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
