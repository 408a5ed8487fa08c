/*
 * Builds the payload-free request for function 30 on interface 14, reported as StartBubbleTilt.
 * PingResponse declares the same ids. Both stream methods leave the stream untouched, so the
 * request consists only of its fixed identifiers.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Request]
    internal class PingRequest : DeviceRequest<PingRequest>
    {
        /// <summary>
        /// Kept equal to the literal in Func_Id. They are separate values, so a change to one must
        /// be copied to the other.
        /// </summary>
        public const byte FUNCTION_ID = 30;

        public PingRequest()
        {
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        public override byte Func_Id
        {
            get { return 30; }
        }

        public override string Func_Name
        {
            get { return "StartBubbleTilt"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 14; }
        }

        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.DONE;
            }
            catch (Exception ex)
            {
                Parsed = ParsedStatus.FAILED;
                throw;
            }
        }
    }
}
