/*
 * Represents the reply for function 26 on interface 14, reported as SetSurePoint, with no payload.
 * ToBinaryStream writes nothing and ParseBinaryStream only marks the packet parsed, so a reply of
 * any length is accepted without reading it.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Response]
    internal class SetSurePointResponse2 : DeviceResponse<SetSurePointResponse2>
    {
        public const byte FUNCTION_ID = 26;

        public SetSurePointResponse2()
        {
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        public override byte Func_Id
        {
            get { return 26; }
        }

        public override string Func_Name
        {
            get { return "SetSurePoint"; }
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
                // Any bytes the reply holds stay in the reader, since count is ignored here.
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
