using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Core.FileTransfer
{
    /// <summary>
    /// Asks the device to list the files in one folder of one storage area. The area is written
    /// first and the folder name second, and that order is the wire layout.
    /// </summary>
    [Request]
    internal class ListFiles_Request : DeviceRequest<ListFiles_Request>
    {
        /// <summary>
        /// Starts as FileArea.None until the caller picks a storage area.
        /// </summary>
        private FileArea fileArea;
        private TStringA folderName;

        /// <summary>
        /// Id 18 is also used by ListFiles_Response, which carries the reply.
        /// </summary>
        public const byte Id = 18;
        /// <summary>
        /// Initializes the class
        /// </summary>
        public ListFiles_Request()
        {
            // The parameterless constructor gives empty defaults so that ParseBinaryStream can
            // fill in a blank instance.
            fileArea = FileArea.None;
            folderName = new TStringA();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ListFiles_Request"/> class.
        /// </summary>
        /// <param name="fileArea">Indentifies the file area location that device send back, e.g. FLASH or SD, ...</param>
        /// <param name="folderName">Folder name, max 23 characters, zero-terminated</param>
        public ListFiles_Request(FileArea fileArea, TStringA folderName)
        {
            this.fileArea = fileArea;
            // The caller's name object is stored as given. Its length limit of 23 characters plus
            // the terminator is not checked here.
            this.folderName = folderName;
        }

        /// <summary>
        /// Gets or sets the indentifies the file area location that device send back, e.g. FLASH or SD, ...
        /// </summary>
        public FileArea FileArea { get { return this.fileArea; } set { this.fileArea = value; } }

        /// <summary>
        /// Gets or sets the folder name, max 23 characters, zero-terminated
        /// </summary>
        public TStringA FolderName { get { return this.folderName; } set { this.folderName = value; } }


        /// <summary>
        /// listFiles is not blocking
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }


        /// <summary>
        /// Gets the message's id.
        /// </summary>
        public override byte Func_Id { get { return ListFiles_Request.Id; } }

        /// <summary>
        /// Gets the message's name.
        /// </summary>
        public override string Func_Name { get { return "ListFiles"; } }

        /// <summary>
        /// Gets the message's interface id.
        /// </summary>
        public override byte Func_InterfaceId { get { return 16; } }

        /// <summary>
        /// Gets the default time-out.
        /// </summary>
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)30; } }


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

                // FolderName
                this.folderName.ToBinaryStream(writer);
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

                // FolderName
                Globals.UnPack(reader, out this.folderName);

                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // A failed parse can leave the file area already set while the name is still the
                // old value. Check Parsed before using the fields.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

    }
}
