/*
 * Holds the four TD64 values that function 19 returns and converts them to and from bytes. It is
 * marked Obsolete, so any use raises a compiler warning. The wire order is the field order:
 * _maximumHa, _maximumVa, _minimumVa, _minimumHA. ToBinaryStream writes them in that order, and
 * ParseBinaryStream reads them back in the same order. The public properties follow that position
 * rather than the field names: MinHorizontal is the first value, MaxHorizontal the second,
 * MinVertical the third and MaxVertical the fourth.
 */
namespace App.Variables
{
    [global::System.Obsolete()]
    [global::Brimeto.Types.Response()]
    internal class GetInstrumentLimitsResponse2 : global::Brimeto.Types.Devices.DeviceResponse<GetInstrumentLimitsResponse2>
    {
        public const byte FuncId = 19;
        global::Brimeto.Types.TD64 _maximumHa;

        global::Brimeto.Types.TD64 _maximumVa;

        global::Brimeto.Types.TD64 _minimumVa;

        global::Brimeto.Types.TD64 _minimumHA;

        /// <summary>
        /// Each value starts as a new TD64 so that all four can be written before any parse.
        /// </summary>
        public GetInstrumentLimitsResponse2()
        {
            _maximumHa = new global::Brimeto.Types.TD64();
            _maximumVa = new global::Brimeto.Types.TD64();
            _minimumVa = new global::Brimeto.Types.TD64();
            _minimumHA = new global::Brimeto.Types.TD64();
        }
        /// <summary>
        /// The parameters are in wire order, so the first argument becomes the first value written.
        /// </summary>
        public GetInstrumentLimitsResponse2(global::Brimeto.Types.TD64 maximumHa, global::Brimeto.Types.TD64 maximumVa, global::Brimeto.Types.TD64 minimumVa, global::Brimeto.Types.TD64 minimumHA)
        {
            _maximumHa = maximumHa;
            _maximumVa = maximumVa;
            _minimumVa = minimumVa;
            _minimumHA = minimumHA;
        }
        /// <summary>
        /// Each of these four properties reads and writes one field directly. When renaming fields
        /// or properties, keep this mapping in step with the order in ToBinaryStream and
        /// ParseBinaryStream.
        /// </summary>
        public global::Brimeto.Types.TD64 MinHorizontal { get => _maximumHa; set => _maximumHa = value; }
        public global::Brimeto.Types.TD64 MaxHorizontal { get => _maximumVa; set => _maximumVa = value; }
        public global::Brimeto.Types.TD64 MinVertical { get => _minimumVa; set => _minimumVa = value; }
        public global::Brimeto.Types.TD64 MaxVertical { get => _minimumHA; set => _minimumHA = value; }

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
                return "GetInstrumentLimits";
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

        /// <summary>
        /// Writes the four values back to back. This method adds no count or separator, so a reader
        /// must take exactly four values in this order.
        /// </summary>
        public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
        {
            try
            {
                this._maximumHa.ToBinaryStream(writer);
                this._maximumVa.ToBinaryStream(writer);
                this._minimumVa.ToBinaryStream(writer);
                this._minimumHA.ToBinaryStream(writer);
            }
            catch (global::System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the values in write order. For example, if the third UnPack throws, _maximumHa and
        /// _maximumVa already hold new values while _minimumVa and _minimumHA keep their old ones.
        /// Parsed then becomes Error and the exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
        {
            try
            {
                global::Brimeto.Types.Globals.UnPack(reader, out this._maximumHa);
                global::Brimeto.Types.Globals.UnPack(reader, out this._maximumVa);
                global::Brimeto.Types.Globals.UnPack(reader, out this._minimumVa);
                global::Brimeto.Types.Globals.UnPack(reader, out this._minimumHA);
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
