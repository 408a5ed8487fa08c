using System;
using System.IO;
using Brimeto.Types;
using System.ComponentModel;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
    /// <summary>
    /// Asks the device to copy one file between storage areas. The four fields are laid out in the
    /// same way as in CopyFolder_Request.
    /// </summary>
    [Request]
    internal class CopyFile_Request : DeviceRequest<CopyFile_Request>
    {
        private FileArea fromFileArea;
        private TStringA fromFileName;
        private FileArea toFileArea;
        private TStringA toFileName;

        /// <summary>
        /// Id 1 is shared with CopyFile_Response.
        /// </summary>
        public const byte Id = 1;
        /// <summary>
        /// Initializes the class
        /// </summary>
        public CopyFile_Request()
        {
            // Defaults are None for both areas and empty for both names, giving a blank instance
            // that ParseBinaryStream fills.
            fromFileArea = FileArea.None;
            toFileArea = FileArea.None;
            fromFileName = new TStringA();
            toFileName = new TStringA();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CopyFile_Request"/> class.
        /// </summary>
        /// <param name="fromFileArea">Source file area location, e.g. FLASH or SD, ...</param>
        /// <param name="fromFileName">Source file name, max 23 characters, zero-terminated</param>
        /// <param name="toFileArea">Target file area location, e.g. FLASH or SD, ...</param>
        /// <param name="toFileName">Target file name, max 23 characters, zero-terminated</param>
        public CopyFile_Request(FileArea fromFileArea, TStringA fromFileName, FileArea toFileArea, TStringA toFileName)
        {
            // The names are kept as given. The limit of 23 characters plus the terminator is not
            // enforced here.
            this.fromFileArea = fromFileArea;
            this.fromFileName = fromFileName;
            this.toFileArea = toFileArea;
            this.toFileName = toFileName;
        }

        /// <summary>
        /// Gets or sets the source file area location, e.g. FLASH or SD, ...
        /// </summary>
        public FileArea FromFileArea { get { return this.fromFileArea; } set { this.fromFileArea = value; } }

        /// <summary>
        /// Gets or sets the source file name, max 23 characters, zero-terminated
        /// </summary>
        public TStringA FromFileName { get { return this.fromFileName; } set { this.fromFileName = value; } }

        /// <summary>
        /// Gets or sets the target file area location, e.g. FLASH or SD, ...
        /// </summary>
        public FileArea ToFileArea { get { return this.toFileArea; } set { this.toFileArea = value; } }

        /// <summary>
        /// Gets or sets the target file name, max 23 characters, zero-terminated
        /// </summary>
        public TStringA ToFileName { get { return this.toFileName; } set { this.toFileName = value; } }


        /// <summary>
        /// Gets a value indicating whether the message is internal.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }


        /// <summary>
        /// Gets the message's id.
        /// </summary>
        public override byte Func_Id { get { return CopyFile_Request.Id; } }

        /// <summary>
        /// Gets the message's name.
        /// </summary>
        public override string Func_Name { get { return "CopyFile"; } }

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
                this.fromFileName.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<FileArea>(this.toFileArea, writer);
                this.toFileName.ToBinaryStream(writer);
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
            // Reads source area, source name, target area, target name, in that order. Any change
            // must also be made on the device side.
            try
            {
                // FromFileArea
                this.fromFileArea = (FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);

                // FromFileName
                Globals.UnPack(reader, out this.fromFileName);

                // ToFileArea
                this.toFileArea = (FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);

                // ToFileName
                Globals.UnPack(reader, out this.toFileName);

                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // A failure partway leaves some fields updated, so check Parsed before trusting
                // them.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

    }
}
