/*
 * Defines the GetNetworkInfo request, which has no fields: serializing writes nothing and parsing
 * only marks the message complete.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Core.WirelessNetworking
{
    [Brimeto.Types.Request]
        internal class GetNetworkInfo_Request : Brimeto.Types.Devices.DeviceRequest<GetNetworkInfo_Request>
        {
            /// <summary>
            /// Matches the Id of GetNetworkInfo_Response, and both also return 253 as
            /// Func_InterfaceId.
            /// </summary>
            public const byte Id = 0x04;

            public GetNetworkInfo_Request()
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
                get { return ("GetNetworkInfo"); }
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
            /// The body is empty because the request has no fields to write.
            /// </summary>
            public override void ToBinaryStream(BinaryWriter writer)
            {}

            public override void ParseBinaryStream(BinaryReader reader, int count)
            {
                try
                {
                    // With nothing to read, parsing always succeeds; the catch only matters if
                    // setting Parsed itself throws.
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
