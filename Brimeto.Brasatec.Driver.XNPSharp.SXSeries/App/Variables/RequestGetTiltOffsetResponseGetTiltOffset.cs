/*
 * Pairs a request and a response for command 14 on interface 48, both named GetTiltOffset. The
 * request carries one TiltOffsetSource value. ToBinaryStream writes it with
 * TrblSerializeRoot.WriteEnum, and ParseBinaryStream reads it with ReadEnum and then marks the
 * object parsed. The response has no payload: its serializer writes nothing and its parser reads
 * nothing.
 */
namespace App.Variables
{
    using System;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    #region Request Object
    [Brimeto.Types.Request]
    internal class GetTiltOffsetRequest : Brimeto.Types.Devices.DeviceRequest<GetTiltOffsetRequest>
    {
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// This field is the whole request body. It starts at the enum's zero value when the
        /// parameterless constructor is used.
        /// </summary>
        private TiltOffsetSource _tiltOffset;

        public GetTiltOffsetRequest()
        {
            _tiltOffset = default(TiltOffsetSource);
        }

        /// <summary>
        /// Stores the given source as passed, without checking that it names a defined member.
        /// </summary>
        public GetTiltOffsetRequest(TiltOffsetSource tiltOffset)
        {
            this._tiltOffset = tiltOffset;
        }

        public TiltOffsetSource TiltOffset { get { return this._tiltOffset; } set { this._tiltOffset = value; } }

        /// <summary>
        /// This value matches the response's CommandId, and Func_Id returns it.
        /// </summary>
        public const byte CommandId = 14;

        public override byte Func_Id
        {
            get
            {
                return CommandId;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "GetTiltOffset";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 48;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Only the enum is written, so the body's length and encoding are whatever WriteEnum
        /// produces for this enum type. The catch just rethrows.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                TrblSerializeRoot.WriteEnum<TiltOffsetSource>(this._tiltOffset, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the single enum and then sets Parsed; count is ignored. If ReadEnum throws, the
        /// field keeps its previous value, Parsed becomes ErrorWhileParsing, and the exception
        /// propagates.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // The cast restores the field type from ReadEnum's result. This read must mirror
                // the WriteEnum call for a round trip to hold.
                _tiltOffset = (TiltOffsetSource) TrblSerializeRoot.ReadEnum<TiltOffsetSource>(reader);

                Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                Parsed = Brimeto.Types.ParsedStatus.ErrorWhileParsing;
                throw;
            }
        }
    }
    #endregion

    #region Response Object
    [Brimeto.Types.Response]
    internal class GetTiltOffsetResponse : Brimeto.Types.Devices.DeviceResponse<GetTiltOffsetResponse>
    {
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public GetTiltOffsetResponse()
        {
        }

        /// <summary>
        /// Shares its value with GetTiltOffsetRequest.CommandId, so both halves report id 14.
        /// </summary>
        public const byte CommandId = 14;

        public override byte Func_Id
        {
            get
            {
                return CommandId;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "GetTiltOffset";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 48;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// There is no response body to write.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// No bytes are read and count is ignored; only the status is set to Parsed.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                Parsed = Brimeto.Types.ParsedStatus.ErrorWhileParsing;
                throw;
            }
        }
    }
    #endregion
}
