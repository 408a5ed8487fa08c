/*
 * Pairs a request and a response for command 11 on interface 48, both named StopPositioningEngine.
 * Neither type carries a payload. Serializing writes nothing, and parsing reads no bytes before
 * setting Parsed. Both halves report a DefaultTimeOut of 0, while the start command in the
 * previous file reports 20.
 */
namespace App.Variables
{
    using System;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    #region Request Object
    [Brimeto.Types.Request]
    internal class StopPositioningEngineRequest : Brimeto.Types.Devices.DeviceRequest<StopPositioningEngineRequest>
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
        /// The request holds no fields, so the constructor body is empty.
        /// </summary>
        public StopPositioningEngineRequest()
        {
        }

        /// <summary>
        /// Func_Id returns this constant, and the response uses the same value.
        /// </summary>
        public const byte CommandId = 11;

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
                return "StopPositioningEngine";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 48;
            }
        }

        /// <summary>
        /// Returns 0, unlike the start command's value of 20.
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Writes no bytes because the request has no body.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Ignores the reader and count entirely and then records the Parsed status.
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

    #region Response Object
    [Brimeto.Types.Response]
    internal class StopPositioningEngineResponse : Brimeto.Types.Devices.DeviceResponse<StopPositioningEngineResponse>
    {
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public StopPositioningEngineResponse()
        {
        }

        /// <summary>
        /// This must equal StopPositioningEngineRequest.CommandId so that both halves report id 11.
        /// </summary>
        public const byte CommandId = 11;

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
                return "StopPositioningEngine";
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
        /// There is no response body, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads nothing and marks the response Parsed.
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
