/*
 * Defines the TestInfrastructureNetwork request, which has no fields: serialization writes nothing
 * and parsing just marks it complete.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Core.WirelessNetworking
{
    [Brimeto.Types.Request]
        internal class TestInfrastructureNetwork_Request :
            Brimeto.Types.Devices.DeviceRequest<TestInfrastructureNetwork_Request>
        {
            /// <summary>
            /// 0xF1 lies outside the 0x01 to 0x04 range used by the other requests in this
            /// namespace, and it is shared with TestInfrastructureNetwork_Response.
            /// </summary>
            public const byte Id = 0xF1;

            public TestInfrastructureNetwork_Request()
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
                get { return ("TestInfrastructureNetwork"); }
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
            /// The body is empty because no arguments go with this request.
            /// </summary>
            public override void ToBinaryStream(BinaryWriter writer)
            {}

            public override void ParseBinaryStream(BinaryReader reader, int count)
            {
                try
                {
                    // No bytes are read, so this always ends with Parsed set to Complete.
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
