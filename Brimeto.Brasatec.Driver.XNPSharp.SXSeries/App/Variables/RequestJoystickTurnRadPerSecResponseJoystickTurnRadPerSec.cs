/*
 * Pairs a request and a response for command 16 on interface 48, both named JoystickTurnRadPerSec.
 * The request carries two TD64 values, a left rate followed by a right rate. Each value serializes
 * itself in ToBinaryStream and is read back through Globals.UnPack in ParseBinaryStream in the
 * same left-then-right order. Swapping either sequence alone would exchange the two rates. The
 * response carries no payload.
 */
namespace App.Variables
{
    using System;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    #region Request Object
    [Brimeto.Types.Request]
    internal class JoystickTurnRadPerSecRequest : Brimeto.Types.Devices.DeviceRequest<JoystickTurnRadPerSecRequest>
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
        /// The left and right rate fields form the whole request body, in that stream order.
        /// </summary>
        private TD64 _leftRate;

        private TD64 _rightRate;

        /// <summary>
        /// Both rates start from TD64's parameterless constructor, so a default request serializes
        /// two default TD64 values.
        /// </summary>
        public JoystickTurnRadPerSecRequest()
        {
            _leftRate = new TD64();
            _rightRate = new TD64();
        }

        /// <summary>
        /// Stores both rates as given, with no range or sign checks.
        /// </summary>
        public JoystickTurnRadPerSecRequest(TD64 leftRate, TD64 rightRate)
        {
            this._leftRate = leftRate;

            this._rightRate = rightRate;
        }

        public TD64 LeftRate { get { return this._leftRate; } set { this._leftRate = value; } }

        public TD64 RightRate { get { return this._rightRate; } set { this._rightRate = value; } }

        public const byte CommandId = 16;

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
                return "JoystickTurnRadPerSec";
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
        /// Writes the left rate and then the right rate. The body is just these two encodings
        /// joined together.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                _leftRate.ToBinaryStream(writer);
                _rightRate.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the left rate before the right rate to match the writer, and ignores count. If the
        /// second UnPack fails, the left rate already holds its new value, Parsed becomes
        /// ErrorWhileParsing, and the exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out _leftRate);

                Globals.UnPack(reader, out _rightRate);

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
    internal class JoystickTurnRadPerSecResponse : Brimeto.Types.Devices.DeviceResponse<JoystickTurnRadPerSecResponse>
    {
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public JoystickTurnRadPerSecResponse()
        {
        }

        /// <summary>
        /// This must equal the request's CommandId so that the pair reports the same Func_Id.
        /// </summary>
        public const byte CommandId = 16;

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
                return "JoystickTurnRadPerSec";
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
        /// The response is empty, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads nothing from the reader and only marks the response Parsed.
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
