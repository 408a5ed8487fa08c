/*
 * Models the device's empty reply to SetUserCredentials, which shares Id 0x02 and interface 253
 * with the request. Serializing writes nothing and parsing reads nothing.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Core.WirelessNetworking
{
    [Brimeto.Types.Response]
        internal class SetUserCredentials_Response : Brimeto.Types.Devices.DeviceResponse<SetUserCredentials_Response>
        {
            public const byte Id = 0x02;

            public SetUserCredentials_Response()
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
                get { return ("SetUserCredentials"); }
            }

            public override byte Func_InterfaceId
            {
                get { return (253); }
            }

            /// <summary>
            /// Kept at 2, the same as the request, so both messages of this exchange report one
            /// timeout.
            /// </summary>
            public override Brimeto.Types.TU16 DefaultTimeOut
            {
                get { return ((ushort) 2); }
            }

            public override void ToBinaryStream(BinaryWriter writer)
            {}

            public override void ParseBinaryStream(BinaryReader reader, int count)
            {
                try
                {
                    // Reads nothing, so any bytes available in reader stay unconsumed, and Parsed
                    // is always set to Complete.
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
