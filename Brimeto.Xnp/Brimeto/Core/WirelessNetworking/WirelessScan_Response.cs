/*
 * Returns the networks found by a wireless scan as a TArray of WirelessNetworkId, which is both
 * the whole payload and the only state. The Ssids property exposes this as a plain array by
 * converting through TArray's explicit casts in both directions. Serialization and parsing hand
 * the whole array to TArray's own methods.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Core.WirelessNetworking
{
    [Brimeto.Types.Response]
    internal class WirelessScan_Response : Brimeto.Types.Devices.DeviceResponse<WirelessScan_Response>
    {
        public const byte Id = 0x01;

        private Brimeto.Types.TArray<WirelessNetworkId> _ssids;

        public WirelessScan_Response()
        {
            // Starts with an empty array, so a response with no results still has an array to
            // serialize.
            _ssids = new Brimeto.Types.TArray<WirelessNetworkId>();
        }

        public WirelessScan_Response(Brimeto.Types.TArray<WirelessNetworkId> ssids)
        {
            _ssids = ssids;
        }

        public Brimeto.Core.WirelessNetworking.WirelessNetworkId[] Ssids
        {
            get { return (WirelessNetworkId[]) _ssids; }
            // Assigning converts the plain array back to a TArray; the conversion is defined by
            // TArray, not here.
            set { _ssids = (Brimeto.Types.TArray<WirelessNetworkId>) value; }
        }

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
            get { return ((ushort) 12); }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _ssids.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // A single UnPack call reads the whole array, and the count argument is not passed
                // to it.
                Brimeto.Types.Globals.UnPack(reader, out _ssids);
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
