/*
 * Pairs a request and a response for command 10 on interface 48, both named
 * StartPositioningEngine. Neither type carries a payload. Serializing writes nothing, and parsing
 * reads nothing before setting Parsed. Unlike most commands in this document, both halves report a
 * DefaultTimeOut of 20 instead of 0.
 */
namespace App.Variables
{
    using System;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    #region Request Object
    [Brimeto.Types.Request]
    internal class StartPositioningEngineRequest : Brimeto.Types.Devices.DeviceRequest<StartPositioningEngineRequest>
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
        /// The request has no fields, so the constructor has nothing to set.
        /// </summary>
        public StartPositioningEngineRequest()
        {
        }

        /// <summary>
        /// Func_Id returns this value, and the response declares the same constant.
        /// </summary>
        public const byte CommandId = 10;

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
                return "StartPositioningEngine";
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
        /// Both halves return 20 here, while the request and response types in the other files
        /// return 0.
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 20;
            }
        }

        /// <summary>
        /// Nothing is written, so the request body is empty.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// The reader and count are untouched; the method only sets the Parsed status.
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
    internal class StartPositioningEngineResponse : Brimeto.Types.Devices.DeviceResponse<StartPositioningEngineResponse>
    {
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public StartPositioningEngineResponse()
        {
        }

        /// <summary>
        /// This matches StartPositioningEngineRequest.CommandId. Keep the two in step if either
        /// changes.
        /// </summary>
        public const byte CommandId = 10;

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
                return "StartPositioningEngine";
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
        /// Mirrors the request's DefaultTimeOut of 20, so both halves report the same value.
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 20;
            }
        }

        /// <summary>
        /// The response has no body to write.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Consumes no bytes and marks the response Parsed.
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
