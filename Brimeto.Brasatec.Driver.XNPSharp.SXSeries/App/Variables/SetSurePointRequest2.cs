/*
 * Holds the SurePointMode argument of function 26 on interface 14 and converts it to and from
 * bytes as one enum value. ToBinaryStream writes it with WriteEnum. ParseBinaryStream reads it
 * with ReadEnum and records Parsed, or Error before rethrowing on an exception.
 */
namespace App.Variables
{
    [global::Brimeto.Types.Request()]
    internal class SetSurePointRequest2 : global::Brimeto.Types.Devices.DeviceRequest<SetSurePointRequest2>
    {
        public const byte FuncId = 26;
        private SurePointMode _surePointOption;

        public SetSurePointRequest2()
        {
            // default(SurePointMode) is the enum's zero value, and that value is what gets written
            // if the setter or the other constructor is never used.
            _surePointOption = default(SurePointMode);
        }

        public SetSurePointRequest2(SurePointMode surePointOption)
        {
            _surePointOption = surePointOption;
        }

        /// <summary>
        /// Any value set here is written unchanged by ToBinaryStream.
        /// </summary>
        public SurePointMode SurePoint { get => _surePointOption; set => _surePointOption = value; }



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
                return "SetSurePoint";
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
                // Zero timeout, like the other functions in this set that are not scans.
                return 0;
            }

        }

        public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
        {
            try
            {
                // The single enum is the whole payload.
                global::Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<SurePointMode>(this._surePointOption, writer);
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
                // If ReadEnum throws, the field keeps its previous value, Parsed becomes Error,
                // and the exception is rethrown.
                this._surePointOption = (SurePointMode)global::Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<SurePointMode>(reader);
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
