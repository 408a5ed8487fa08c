/*
 * Pairs a request and a response for command 13 on interface 48, and both report the same Func_Id,
 * Func_Name and interface id. The request carries one TiltOffsetSource value. ToBinaryStream
 * writes it through TrblSerializeRoot.WriteEnum and ParseBinaryStream reads it back with ReadEnum,
 * so both sides depend on the same enum encoding. The response has no payload in either direction.
 */
namespace App.Variables
{
    using System;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    #region Request Object
    [Brimeto.Types.Request]
    internal class CalibrateTiltOffsetRequest : Brimeto.Types.Devices.DeviceRequest<CalibrateTiltOffsetRequest>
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
        /// This single enum is the whole request body. The default constructor sets it to the
        /// enum's zero value.
        /// </summary>
        private TiltOffsetSource _tiltOffset;

        public CalibrateTiltOffsetRequest()
        {
            _tiltOffset = default(TiltOffsetSource);
        }

        /// <summary>
        /// Stores the given source directly, with no range check on the enum value.
        /// </summary>
        public CalibrateTiltOffsetRequest(TiltOffsetSource tiltOffset)
        {
            this._tiltOffset = tiltOffset;
        }

        public TiltOffsetSource TiltOffset { get { return this._tiltOffset; } set { this._tiltOffset = value; } }

        public const byte CommandId = 13;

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
                return "CalibrateTiltOffset";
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
        /// Only the enum is written, so the body layout is whatever WriteEnum produces for
        /// TiltOffsetSource. The catch rethrows the exception unchanged.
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
        /// Reads the one enum field and then marks the request Parsed. Count is not consulted, so
        /// the read stops after the enum. On failure Parsed becomes ErrorWhileParsing and the
        /// exception reaches the caller.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // ReadEnum must consume exactly what WriteEnum wrote, or a serialize and parse
                // round trip will not restore the field.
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
    internal class CalibrateTiltOffsetResponse : Brimeto.Types.Devices.DeviceResponse<CalibrateTiltOffsetResponse>
    {
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public CalibrateTiltOffsetResponse()
        {
        }

        /// <summary>
        /// This value equals the request's CommandId. Keep the two in step if either changes.
        /// </summary>
        public const byte CommandId = 13;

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
                return "CalibrateTiltOffset";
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
        /// The response has no body, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Consumes no bytes and ignores count, then records Parsed.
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
