/*
 * Represents the reply for function 30 on interface 14, reported as StartBubbleTilt, which carries
 * no data. PingRequest declares the same ids. Writing produces no bytes, and parsing only records
 * that the reply arrived.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Response]
    internal class PingResponse : DeviceResponse<PingResponse>
    {
        public const byte FUNCTION_ID = 30;

        public PingResponse()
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
                // Nothing is read, so any bytes in the reply are left unconsumed and count is not
                // checked. Parsed becomes DONE for every reply.
                Parsed = ParsedStatus.DONE;
            }
            catch (Exception ex)
            {
                // If the try block throws, Parsed is set to FAILED first and the exception is then
                // rethrown with its original stack.
                Parsed = ParsedStatus.FAILED;
                throw;
            }
        }
    }
}
