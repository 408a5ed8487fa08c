/*
 * Returns two lists, cache entries and 64-bit device values listed as missing, which are written
 * and read in that order. Its function id 0x02, interface 0x18 and zero DefaultTimeOut match
 * ReadOneWireCache_Request. Both lists start empty, so a new response can be serialized as is, and
 * a parse replaces both lists.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.OneWireManagement
{

    [Response]
    class ReadOneWireCache_Response
        : DeviceResponse<ReadOneWireCache_Response>
    {
        private TArray<OneWireCacheData> cacheData;
        /// <summary>
        /// Each entry is a TU64 that this class stores and sends without interpreting it.
        /// </summary>
        private TArray<TU64> missingDevices;

        public const byte Id = 0x02;
        public ReadOneWireCache_Response() 
        {
            cacheData = new TArray<OneWireCacheData>();

            missingDevices = new TArray<TU64>();

        }
    
        public ReadOneWireCache_Response(TArray<OneWireCacheData> cacheData, TArray<TU64> missingDevices) 
        {
            this.cacheData = cacheData;

            this.missingDevices = missingDevices;

        }


        /// <summary>
        /// Both array properties rely on conversions between each TArray field and its plain array
        /// type that TArray defines.
        /// </summary>
        public OneWireCacheData[] CacheData
        {
            get { return cacheData; }
            set { cacheData = value; }
        }
        public TU64[] MissingDevices
        {
            get { return missingDevices; }
            set { missingDevices = value; }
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
            get { return "ReadOneWireCache"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 0x18; }
        }

        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        /// <summary>
        /// cacheData goes first, then missingDevices, and each array writes itself through its own
        /// ToBinaryStream.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                cacheData.ToBinaryStream(writer);

                missingDevices.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// cacheData must be read before missingDevices to match the write order. If the second
        /// unpack throws, cacheData already holds the new list while Parsed is set to Failed.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out cacheData);

                Globals.UnPack(reader, out missingDevices);

                Parsed = ParsedStatus.Complete;

            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }



}
