using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;
using Brimeto.Types.Devices;
using Brimeto.Types;
namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// Reply to function 0x11 on interface 0xFE. The payload is only the adapter array, so the
    /// write and parse order here is the wire format.
    /// </summary>
    [Response]
    internal class GetNetworkAdapters_Response : DeviceResponse<GetNetworkAdapters_Response>
    {
        /// <summary>
        /// Equal to the Func_Id returned below. The two values must change together, and the
        /// request for this function uses the same id.
        /// </summary>
        public const byte Id = 0x11;

        TArray<NetworkAdapterInfo> _adapters;

        public GetNetworkAdapters_Response()
        {
            this._adapters = new TArray<NetworkAdapterInfo>();
        }

        /// <summary>
        /// The array is stored by reference. Passing null makes ToBinaryStream throw.
        /// </summary>
        public GetNetworkAdapters_Response(TArray<NetworkAdapterInfo> adapters)
        {
            this._adapters = adapters;
        }

        public NetworkAdapterInfo[] Adapters
        {
            get
            {
                // Adapters goes through conversion operators on TArray. The field keeps the TArray
                // form that is written to the wire.
                return (NetworkAdapterInfo[])this._adapters;
            }
            set
            {
                this._adapters = (TArray<NetworkAdapterInfo>)value;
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
                return "GetNetworkAdapters";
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
                this._adapters.ToBinaryStream(writer);
            }
            catch(Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// The count argument is not used. The adapter array is read from the current reader
        /// position.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                Globals.UnPack(reader, out this._adapters);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception e)
            {
                // A failed parse marks the message as Failed and then rethrows, so callers still
                // see the exception.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
