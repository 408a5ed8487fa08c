/*
 * An event type derived from DeviceEventFromServer that signals applied wireless changes. It has
 * no payload, and unlike the requests and responses here it defines no DefaultTimeOut.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Core.WirelessNetworking
{
    [Brimeto.Types.DeviceEvent]
        internal class WirelessChangesApplied_Event :
            Brimeto.Types.Devices.DeviceEventFromServer<WirelessChangesApplied_Event>
        {
            /// <summary>
            /// The value alone does not distinguish this event from WirelessScan_Request and
            /// WirelessScan_Response, which also use 0x01.
            /// </summary>
            public const byte Id = 0x01;

            public WirelessChangesApplied_Event()
            {}

            public override byte Func_Id
            {
                get { return Id; }
            }

            [DefaultValue(false)]
            public override bool IsInternal
            {
                get { return false; }
            }

            public override string Func_Name
            {
                get { return ("WirelessChangesApplied"); }
            }

            public override byte Func_InterfaceId
            {
                get { return (253); }
            }

            /// <summary>
            /// The event carries no fields to write.
            /// </summary>
            public override void ToBinaryStream(BinaryWriter writer)
            {}

            public override void ParseBinaryStream(BinaryReader reader, int count)
            {
                try
                {
                    // There is nothing to read, so parsing always completes.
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
