/*
 * Represents the FocusAbs response, function id 1 on interface 22, which carries no payload:
 * nothing is written and nothing is read.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace App.Variables
{
    [Response]
    internal class FocusAbsResponse : DeviceResponse<FocusAbsResponse>
    {
        public const byte FocusAbsResponseId = 1;

        public FocusAbsResponse()
        {
        }

        [DefaultValue(false)]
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
                return 1;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "FocusAbs";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 22;
            }
        }

        /// <summary>
        /// Returns 2, the same default timeout as FocusAbsRequest.
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Writes zero bytes, matching ParseBinaryStream, which consumes none.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Marks the response Complete without reading from reader; the catch can only see an
        /// exception raised while setting Parsed.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                base.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
