using System;
using System.IO;
using Brimeto.Types;
using System.ComponentModel;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
    /// <summary>
    /// Asks the device to copy a folder from one storage area to another. The field order is source
    /// area, source name, target area, target name.
    /// </summary>
    [Request]
    internal class CopyFolder_Request : DeviceRequest<CopyFolder_Request>
    {
        private FileArea fromFileArea;
        private TStringA fromFolderName;
        private FileArea toFileArea;
        private TStringA toFolderName;

        /// <summary>
        /// Id 8 is also used by CopyFolder_Response, whose body is empty.
        /// </summary>
        public const byte Id = 8;
        /// <summary>
        /// Initializes the class
        /// </summary>
        public CopyFolder_Request()
        {
            // Both areas default to None and both names to empty, so a blank instance is ready for
            // parsing.
            fromFileArea = FileArea.None;
            toFileArea = FileArea.None;
            fromFolderName = new TStringA();
            toFolderName = new TStringA();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CopyFolder_Request"/> class.
        /// </summary>
        /// <param name="fromFileArea">Source file area location, e.g. FLASH or SD, ...</param>
        /// <param name="fromFolderName">Source folder name, max 23 characters, zero-terminated</param>
        /// <param name="toFileArea">Target file area location, e.g. FLASH or SD, ...</param>
        /// <param name="toFolderName">Target file name, max 23 characters, zero-terminated</param>
        public CopyFolder_Request(FileArea fromFileArea, TStringA fromFolderName, FileArea toFileArea, TStringA toFolderName)
        {
            // The arguments are stored without checks. Source and target may even name the same
            // area and folder.
            this.fromFileArea = fromFileArea;
            this.fromFolderName = fromFolderName;
            this.toFileArea = toFileArea;
            this.toFolderName = toFolderName;
        }

        /// <summary>
        /// Gets or sets the source file area location, e.g. FLASH or SD, ...
        /// </summary>
        public FileArea FromFileArea { get { return this.fromFileArea; } set { this.fromFileArea = value; } }

        /// <summary>
        /// Gets or sets the source folder name, max 23 characters, zero-terminated
        /// </summary>
        public TStringA FromFolderName { get { return this.fromFolderName; } set { this.fromFolderName = value; } }

        /// <summary>
        /// Gets or sets the target file area location, e.g. FLASH or SD, ...
        /// </summary>
        public FileArea ToFileArea { get { return this.toFileArea; } set { this.toFileArea = value; } }

        /// <summary>
        /// Gets or sets the target file name, max 23 characters, zero-terminated
        /// </summary>
        public TStringA ToFolderName { get { return this.toFolderName; } set { this.toFolderName = value; } }


        /// <summary>
        /// Gets a value indicating whether the message is internal.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }


        /// <summary>
        /// Gets the message's id.
        /// </summary>
        public override byte Func_Id { get { return CopyFolder_Request.Id; } }

        /// <summary>
        /// Gets the message's name.
        /// </summary>
        public override string Func_Name { get { return "CopyFolder"; } }

        /// <summary>
        /// Gets the message's interface id.
        /// </summary>
        public override byte Func_InterfaceId { get { return 16; } }

        /// <summary>
        /// Gets the default time-out.
        /// </summary>
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)30; } }


        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<FileArea>(this.fromFileArea, writer);
                this.fromFolderName.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<FileArea>(this.toFileArea, writer);
                this.toFolderName.ToBinaryStream(writer);
            }
            catch (System.Exception)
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
            // Parsing follows the wire order: from-area, from-name, to-area, to-name. Each name is
            // read to its own end before the next area is read.
            try
            {
                // FromFileArea
                this.fromFileArea = (FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);

                // FromFolderName
                Globals.UnPack(reader, out this.fromFolderName);

                // ToFileArea
                this.toFileArea = (FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);

                // ToFolderName
                Globals.UnPack(reader, out this.toFolderName);

                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Fields read before the failure keep their new values. Only Parsed tells whether
                // the set is complete.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

    }
}
