/*
 * Pairs a request and a response for command 15 on interface 48, both named StopTiltCalibration.
 * Neither type carries a payload. ToBinaryStream writes nothing, and ParseBinaryStream reads
 * nothing before setting Parsed. Both halves report a DefaultTimeOut of 0.
 */
namespace App.Variables
{
    using System;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    #region Request Object
    [Brimeto.Types.Request]
    internal class StopTiltCalibrationRequest : Brimeto.Types.Devices.DeviceRequest<StopTiltCalibrationRequest>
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
        /// With no fields to initialize, the constructor body is empty.
        /// </summary>
        public StopTiltCalibrationRequest()
        {
        }

        /// <summary>
        /// Func_Id returns this constant, and the response carries the same value.
        /// </summary>
        public const byte CommandId = 15;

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
                return "StopTiltCalibration";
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
        /// Returns 0, the same value the response reports.
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// The request body is empty, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Leaves the reader untouched and ignores count, then sets Parsed.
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
    internal class StopTiltCalibrationResponse : Brimeto.Types.Devices.DeviceResponse<StopTiltCalibrationResponse>
    {
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public StopTiltCalibrationResponse()
        {
        }

        /// <summary>
        /// Matches StopTiltCalibrationRequest.CommandId. Keep the two equal when changing either.
        /// </summary>
        public const byte CommandId = 15;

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
                return "StopTiltCalibration";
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
        /// The response has no body, so no bytes are written.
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
