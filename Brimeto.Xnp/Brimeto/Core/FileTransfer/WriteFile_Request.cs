/*
 * Holds a WriteFile request made of a count, a data blob, a file area, a file name and an offset.
 * ToBinaryStream writes them in that order and ParseBinaryStream reads them back the same way. It
 * shares interface 0x10 and the timeout of 30 with ReadFile_Request. It differs in function id and
 * in carrying the blob just after the count. The parameterless constructor prepares empty fields
 * for parsing, and the other constructor stores the values it is given.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
    [Request]
    class WriteFile_Request
        : DeviceRequest<WriteFile_Request>
    {
        private TU32 count;
        /// <summary>
        /// This is the data to write. On the wire it sits between the count and the file area, so a
        /// reader has to consume the whole blob before the enum.
        /// </summary>
        private TBlob buffer;
        private FileArea fileArea;
        private TStringA fileName;
        private TU32 offset;

        /// <summary>
        /// WriteFile_Response uses the same value, 0x09, under the same interface 0x10.
        /// </summary>
        public const byte Id = 0x09;
        public WriteFile_Request() 
        {
            count = new TU32();


            buffer = new TBlob();


            fileArea = FileArea.None;


            fileName = new TStringA();


            offset = new TU32();

        }
    
        /// <summary>
        /// The values are stored as given, and nothing here checks the count against the blob's
        /// length.
        /// </summary>
        public WriteFile_Request(TU32 count, TBlob buffer, FileArea fileArea, TStringA fileName, TU32 offset) 
        {
            this.count = count;

            this.buffer = buffer;

            this.fileArea = fileArea;

            this.fileName = fileName;

            this.offset = offset;

        }


        public TU32 Count
        {
            get { return count; }
            set { count = value; }
        }
        public TBlob Buffer
        {
            get { return buffer; }
            set { buffer = value; }
        }
        public FileArea FileArea
        {
            get { return fileArea; }
            set { fileArea = value; }
        }
        public TStringA FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
        public TU32 Offset
        {
            get { return offset; }
            set { offset = value; }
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

        /// <summary>
        /// The wire order is count, buffer, file area, file name, offset. ParseBinaryStream reads
        /// them in the same sequence, and both must change together.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The count goes out first because ParseBinaryStream unpacks it first into
                // this.count.
                count.ToBinaryStream(writer);

                buffer.ToBinaryStream(writer);

                TrblSerializeRoot.WriteEnum(fileArea, writer);

                fileName.ToBinaryStream(writer);

                offset.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The byte-count argument shadows the count field, so this.count is used to unpack the
        /// count to write.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out this.count);

                // The blob must be unpacked before the enum, or the file area would be read out of
                // blob bytes.
                Globals.UnPack(reader, out buffer);

                this.fileArea = (FileArea)TrblSerializeRoot.ReadEnum<FileArea>(reader);

                Globals.UnPack(reader, out fileName);

                Globals.UnPack(reader, out offset);

                // Parsed is set to Complete only after the last field. An exception from any
                // earlier read goes to the catch and sets Failed instead.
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
