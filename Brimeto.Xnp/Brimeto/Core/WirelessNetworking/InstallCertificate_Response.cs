/*
 * Represents the device's acknowledgement of InstallCertificate. It has no payload, so it is
 * identified only by Id 0x03 and interface 253, and its serialize and parse methods do no reading
 * or writing.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Core.WirelessNetworking
{
    [Brimeto.Types.Response]
        internal class InstallCertificate_Response : Brimeto.Types.Devices.DeviceResponse<InstallCertificate_Response>
        {
            /// <summary>
            /// Equal to InstallCertificate_Request.Id; only the response type tells the two apart.
            /// </summary>
            public const byte Id = 0x03;

            public InstallCertificate_Response()
            {}

            [DefaultValue(false)]
            public override bool IsInternal
            {
                get { return false; }
            }

            public override byte Func_Id
            {
                get { return Id; }
            }

            public override string Func_Name
            {
                get { return ("InstallCertificate"); }
            }

            public override byte Func_InterfaceId
            {
                get { return (253); }
            }

            public override Brimeto.Types.TU16 DefaultTimeOut
            {
                get { return ((ushort) 2); }
            }

            /// <summary>
            /// There are no fields, so the empty body is the complete payload.
            /// </summary>
            public override void ToBinaryStream(BinaryWriter writer)
            {}

            public override void ParseBinaryStream(BinaryReader reader, int count)
            {
                try
                {
                    // Parsing consumes no bytes from reader and always reports Complete.
                    Parsed = Brimeto.Types.ParsedStatus.Complete;
                }
                catch (Exception)
                {
                    Parsed = Brimeto.Types.ParsedStatus.Failed;
                    throw;
                }
            }
        }
}
