/*
 * Holds the WriteFile reply, which carries a single count that ToBinaryStream writes and
 * ParseBinaryStream reads back. Its function id 0x09, interface 0x10 and timeout of 30 match
 * WriteFile_Request.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{

    [Response]
    class WriteFile_Response
        : DeviceResponse<WriteFile_Response>
    {
        /// <summary>
        /// This is the only payload field. A parse reads just this value, so any further bytes in
        /// the stream are left for the caller.
        /// </summary>
        private TU32 count;

        public const byte Id = 0x09;
        public WriteFile_Response() 
        {
            count = new TU32();

        }
    
        public WriteFile_Response(TU32 count) 
        {
            this.count = count;

        }


        public TU32 Count
        {
            get { return count; }
            set { count = value; }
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
            get { return "WriteFile"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 0x10; }
        }

        public override TU16 DefaultTimeOut
        {
            get { return 30; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {

                count.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The count argument is ignored, and because it shadows the field, this.count is used.
        /// Parsed becomes Complete after the single unpack, or Failed if that unpack throws, and
        /// the exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {

                Globals.UnPack(reader, out this.count);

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
