using System;
using System.IO;
using Brimeto.Types;
using System.ComponentModel;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
    /// <summary>
    /// Asks the device for a file's size. Only the area and the name are sent. No reply type with
    /// id 20 appears alongside it.
    /// </summary>
    [Request]
    internal class FileSize_Request : DeviceRequest<FileSize_Request>
    {
        private FileArea fileArea;
        private TStringA fileName;

        /// <summary>
        /// Id 20 within interface 16.
        /// </summary>
        public const byte Id = 20;
        /// <summary>
        /// Initializes the class
        /// </summary>
        public FileSize_Request()
        {
            fileArea = FileArea.None;
            // Empty defaults so that parsing can fill in a blank instance.
            fileName = new TStringA();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileSize_Request"/> class.
        /// </summary>
        /// <param name="fileArea">Indentifies the file area location</param>
        /// <param name="fileName">Name of the file (max 23 sign and zero-terminated)</param>
        public FileSize_Request(FileArea fileArea, TStringA fileName)
        {
            this.fileArea = fileArea;
            // The name's limit of 23 characters plus the terminator is left to the caller.
            this.fileName = fileName;
        }

        /// <summary>
        /// Gets or sets the indentifies the file area location
        /// </summary>
        public FileArea FileArea { get { return this.fileArea; } set { this.fileArea = value; } }

        /// <summary>
        /// Gets or sets the name of the file (max 23 sign and zero-terminated)
        /// </summary>
        public TStringA FileName { get { return this.fileName; } set { this.fileName = value; } }


        /// <summary>
        /// Gets a value indicating whether the message is internal.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }


        /// <summary>
        /// Gets the message's id.
        /// </summary>
        public override byte Func_Id { get { return FileSize_Request.Id; } }

        /// <summary>
        /// Gets the message's name.
        /// </summary>
        public override string Func_Name { get { return "FileSize"; } }

        /// <summary>
        /// Gets the message's interface id.
        /// </summary>
        public override byte Func_InterfaceId { get { return 16; } }

        /// <summary>
        /// Gets the default time-out.
        /// </summary>
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)2; } }


        /// <summary>
        /// Output the binary stream
        /// </summary>
        /// <param name="writer">stream to write to</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // FileArea
                CalrivoSerializeRoot.WriteEnum<FileArea>(this.fileArea, writer);

                // FileName
                this.fileName.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// populate from a reader
        /// </summary>
        /// <param name="reader">stream to read from</param>
        /// <param name="count">max bytes to read</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // FileArea
                this.fileArea = (FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);

                // FileName
                Globals.UnPack(reader, out this.fileName);

                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // The file area may already be updated when the name fails to parse.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

    }
}
