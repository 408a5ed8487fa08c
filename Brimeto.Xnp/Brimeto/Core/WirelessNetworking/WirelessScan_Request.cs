/*
 * Defines the request that starts a wireless scan. It has no fields, so serialization writes
 * nothing and parsing only marks it complete.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Core.WirelessNetworking
{
    [Brimeto.Types.Request]
        internal class WirelessScan_Request : Brimeto.Types.Devices.DeviceRequest<WirelessScan_Request>
        {
            public const byte Id = 0x01;

            public WirelessScan_Request()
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
                get { return ("WirelessScan"); }
            }

            public override byte Func_InterfaceId
            {
                get { return (253); }
            }

            public override Brimeto.Types.TU16 DefaultTimeOut
            {
                // Uses 12 instead of the 2 used by the other messages in this namespace, giving
                // the scan more time before its default timeout ends.
                get { return ((ushort) 12); }
            }

            /// <summary>
            /// There is no payload; the request is identified only by Id 0x01 and interface 253.
            /// </summary>
            public override void ToBinaryStream(BinaryWriter writer)
            {}

            public override void ParseBinaryStream(BinaryReader reader, int count)
            {
                try
                {
                    // Always Complete, since there is nothing that can fail to parse.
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
