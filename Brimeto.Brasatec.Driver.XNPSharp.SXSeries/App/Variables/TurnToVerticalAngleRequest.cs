/*
 * Holds two TD64 arguments of function 25 on interface 14 and converts them to and from bytes, in
 * the same shape as TurnToHorizontalAngleRequest. The first value on the wire is _va, exposed as
 * Vertical; the second is _distanceHorizontal, exposed as Horizontal. ToBinaryStream writes them
 * in that order. ParseBinaryStream reads them the same way and sets Parsed, or Error before
 * rethrowing on an exception.
 */
namespace App.Variables
{
    [global::Brimeto.Types.Request()]
    internal class TurnToVerticalAngleRequest : global::Brimeto.Types.Devices.DeviceRequest<TurnToVerticalAngleRequest>
    {
        public const byte FuncId = 25;
        private global::Brimeto.Types.TD64 _va;

        private global::Brimeto.Types.TD64 _distanceHorizontal;

        /// <summary>
        /// Both values start as new TD64 instances so the request can be written before anything is
        /// set.
        /// </summary>
        public TurnToVerticalAngleRequest()
        {
            _va = new global::Brimeto.Types.TD64();
            _distanceHorizontal = new global::Brimeto.Types.TD64();
        }

        /// <summary>
        /// The arguments are in wire order: _va first, then _distanceHorizontal.
        /// </summary>
        public TurnToVerticalAngleRequest(global::Brimeto.Types.TD64 va, global::Brimeto.Types.TD64 distanceHorizontal)
        {
            _va = va;
            _distanceHorizontal = distanceHorizontal;
        }

        public global::Brimeto.Types.TD64 Vertical { get => _va; set => _va = value; }
        /// <summary>
        /// Backed by _distanceHorizontal, the second value on the wire.
        /// </summary>
        public global::Brimeto.Types.TD64 Horizontal { get => _distanceHorizontal; set => _distanceHorizontal = value; }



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
                return "TurnToVa";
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
        /// Writes _va and then _distanceHorizontal; ParseBinaryStream depends on exactly this
        /// order.
        /// </summary>
        public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
        {
            try
            {
                this._va.ToBinaryStream(writer);
                this._distanceHorizontal.ToBinaryStream(writer);
            }
            catch (global::System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// If the second UnPack throws, _va already holds its new value while _distanceHorizontal
        /// keeps the old one. Parsed becomes Error and the exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
        {
            try
            {
                global::Brimeto.Types.Globals.UnPack(reader, out this._va);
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
