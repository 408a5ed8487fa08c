/*
 * Holds the ActiveTargetKind that function 23 returns and converts it to and from bytes as one
 * enum value. A newly built response reports ActiveTargetKind.None until ParseBinaryStream or the
 * setter replaces it. ParseBinaryStream marks Parsed, or Error before rethrowing on an exception.
 */
namespace App.Variables
{
    [global::Brimeto.Types.Response()]
    internal class GetActiveTargetResponse : global::Brimeto.Types.Devices.DeviceResponse<GetActiveTargetResponse>
    {
        public const byte FuncId = 23;
        ActiveTargetKind _activetarget;

        public GetActiveTargetResponse()
        {
            // Starts at ActiveTargetKind.None, so a response that was never parsed still holds a
            // named value.
            _activetarget = ActiveTargetKind.None;
        }
        public GetActiveTargetResponse(ActiveTargetKind activetarget)
        {
            _activetarget = activetarget;
        }
        /// <summary>
        /// Gives direct access to the single field; ToBinaryStream writes whatever value was set
        /// here.
        /// </summary>
        public ActiveTargetKind ActiveTarget { get => _activetarget; set => _activetarget = value; }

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
                return "GetActivetarget";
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
                return 0;
            }

        }

        public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
        {
            try
            {
                // Written with WriteEnum and read back with ReadEnum; both sides must keep using
                // this helper pair so the encodings agree.
                global::Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<ActiveTargetKind>(this._activetarget, writer);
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
                // If ReadEnum throws, the assignment never happens, so the field keeps its earlier
                // value while Parsed becomes Error.
                this._activetarget = (ActiveTargetKind)global::Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<ActiveTargetKind>(reader);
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
