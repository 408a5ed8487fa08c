/*
 * Defines a request that sends command 23 on interface 48 with no payload. Serializing writes
 * nothing, and parsing reads nothing before it marks the object as parsed.
 */
namespace App.Variables
{
    using System;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    #region Request Object
    [Brimeto.Types.Request]
    internal class GetInstrumentLimitsV2Request : Brimeto.Types.Devices.DeviceRequest<GetInstrumentLimitsV2Request>
    {
        /// <summary>
        /// This property is fixed at false, which matches the DefaultValue attribute placed on it.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public GetInstrumentLimitsV2Request()
        {
        }

        /// <summary>
        /// Func_Id returns this constant, so changing it changes the command id this request
        /// reports.
        /// </summary>
        public const byte CommandId = 23;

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
                return "GetInstrumentLimitsV2";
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
        /// No bytes are written, so the request body stays empty.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// The reader and count are both left untouched; the method only sets the Parsed status.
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
