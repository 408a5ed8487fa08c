/*
 * Holds a ReadFile request made of a count, a file area, a file name and an offset. ToBinaryStream
 * writes these four fields in that order, and ParseBinaryStream reads them back in the same order.
 * The parameterless constructor fills in empty values and FileArea.None so that a parse has fields
 * to overwrite, while the other constructor stores the given values. Func_Id, Func_InterfaceId and
 * Func_Name identify the call, and WriteFile_Request shares interface 0x10 with a different
 * function id.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{

    [Request]
    class ReadFile_Request
        : DeviceRequest<ReadFile_Request>
    {
        /// <summary>
        /// The fields are declared in the same order that both serialization methods put on the
        /// wire.
        /// </summary>
        private TU32 count;
        private FileArea fileArea;
        private TStringA fileName;
        private TU32 offset;

        /// <summary>
        /// Func_Id returns this value, and ToBinaryStream does not write it.
        /// </summary>
        public const byte Id = 0x0a;
        public ReadFile_Request() 
        {
            count = new TU32();


            fileArea = FileArea.None;


            fileName = new TStringA();


            offset = new TU32();

        }
    
        public ReadFile_Request(TU32 count, FileArea fileArea, TStringA fileName, TU32 offset) 
        {
            this.count = count;

            this.fileArea = fileArea;

            this.fileName = fileName;

            this.offset = offset;

        }


        public TU32 Count
        {
            get { return count; }
            set { count = value; }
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
            get { return "ReadFile"; }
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
        /// The enum goes through TrblSerializeRoot.WriteEnum, while the other fields write
        /// themselves. The catch rethrows unchanged, so if the write fails, any bytes already
        /// written stay in the writer.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                count.ToBinaryStream(writer);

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
        /// The count argument shadows the field, so this.count names the field being unpacked, and
        /// the argument is never read. Parsed becomes Complete only after all four reads succeed.
        /// Any exception sets Parsed to Failed and propagates, and fields read before the failure
        /// keep their new values.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out this.count);

                this.fileArea = (FileArea)TrblSerializeRoot.ReadEnum<FileArea>(reader);

                Globals.UnPack(reader, out fileName);

                Globals.UnPack(reader, out offset);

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
