/*
 * Asks for the one-wire cache under interface 0x18 with no parameters, so neither serialization
 * method moves any bytes. ReadOneWireCache_Response uses the same function id, 0x02, and carries
 * the cache contents.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.OneWireManagement
{

    [Request]
    class ReadOneWireCache_Request
        : DeviceRequest<ReadOneWireCache_Request>
    {
        public const byte Id = 0x02;


        public ReadOneWireCache_Request()
        {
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

        /// <summary>
        /// This is zero, where the Prepare and file transfer calls use 3 or 30. This class does not
        /// interpret the value itself.
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }


        public override void ToBinaryStream(BinaryWriter writer)
        { }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {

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
