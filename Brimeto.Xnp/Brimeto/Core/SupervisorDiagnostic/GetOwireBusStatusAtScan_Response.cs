using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;
using Brimeto.Types.Devices;
using Brimeto.Types;
namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// Reply to 0x14, carrying the one-wire bus status flags recorded at the scan.
    /// </summary>
    [Response]
    internal class GetOwireBusStatusAtScan_Response : DeviceResponse<GetOwireBusStatusAtScan_Response>
    {
        public const byte Id = 0x14;

        OneWireBusStatusFlags _busStatus;

        public GetOwireBusStatusAtScan_Response()
        {
            // The default is AllOk, so a response that has not been parsed reports a healthy bus.
            this._busStatus = OneWireBusStatusFlags.AllOk;
        }

        public GetOwireBusStatusAtScan_Response(OneWireBusStatusFlags busStatus)
        {
            this._busStatus = busStatus;
        }

        public OneWireBusStatusFlags BusStatus
        {
            get
            {
                return this._busStatus;
            }
            set
            {
                this._busStatus = value;
            }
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
                return Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "GetOwireBusStatusAtScan";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 0xFE;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The flags are written through WriteEnum. ParseBinaryStream must use ReadEnum
                // with the same enum type to stay symmetric.
                CalrivoSerializeRoot.WriteEnum<OneWireBusStatusFlags>(this._busStatus, writer);
            }
            catch(Exception e)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // The value read is cast to the flags enum without validation, so unknown bits
                // pass through.
                this._busStatus = (OneWireBusStatusFlags)CalrivoSerializeRoot.ReadEnum<OneWireBusStatusFlags>(reader);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception e)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
