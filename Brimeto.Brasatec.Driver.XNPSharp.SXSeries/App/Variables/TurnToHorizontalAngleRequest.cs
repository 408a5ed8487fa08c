/*
 * Holds the two TD64 arguments of function 24 on interface 14 and converts them to and from bytes.
 * The first value on the wire is _ha, exposed as Horizontal; the second is _distanceHorizontal,
 * exposed as Vertical. ToBinaryStream and ParseBinaryStream use that same order. ParseBinaryStream
 * records Parsed, or Error before rethrowing on an exception. TurnToHorizontalAngleResponse shares
 * the id and name but carries no data.
 */
namespace App.Variables
{
    [global::Brimeto.Types.Request()]
    internal class TurnToHorizontalAngleRequest : global::Brimeto.Types.Devices.DeviceRequest<TurnToHorizontalAngleRequest>
    {
        public const byte FuncId = 24;
        private global::Brimeto.Types.TD64 _ha;

        private global::Brimeto.Types.TD64 _distanceHorizontal;

        /// <summary>
        /// Both values start as new TD64 instances, so the request can be written before anything
        /// is set.
        /// </summary>
        public TurnToHorizontalAngleRequest()
        {
            _ha = new global::Brimeto.Types.TD64();
            _distanceHorizontal = new global::Brimeto.Types.TD64();
        }

        /// <summary>
        /// The arguments are in wire order: first _ha, then _distanceHorizontal.
        /// </summary>
        public TurnToHorizontalAngleRequest(global::Brimeto.Types.TD64 ha, global::Brimeto.Types.TD64 distanceHorizontal)
        {
            _ha = ha;
            _distanceHorizontal = distanceHorizontal;
        }

        public global::Brimeto.Types.TD64 Horizontal { get => _ha; set => _ha = value; }
        /// <summary>
        /// Backed by _distanceHorizontal, the second value on the wire.
        /// </summary>
        public global::Brimeto.Types.TD64 Vertical { get => _distanceHorizontal; set => _distanceHorizontal = value; }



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
                return "TurnToHa";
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
        /// Writes the two values back to back with nothing between them; a reader must take them in
        /// this order.
        /// </summary>
        public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
        {
            try
            {
                this._ha.ToBinaryStream(writer);
                this._distanceHorizontal.ToBinaryStream(writer);
            }
            catch (global::System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// If the second UnPack throws, _ha already holds its new value while _distanceHorizontal
        /// keeps the old one. Parsed becomes Error and the exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
        {
            try
            {
                global::Brimeto.Types.Globals.UnPack(reader, out this._ha);
                global::Brimeto.Types.Globals.UnPack(reader, out this._distanceHorizontal);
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
