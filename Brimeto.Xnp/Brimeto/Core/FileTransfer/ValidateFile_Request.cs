using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Core.FileTransfer
{
    /// <summary>
    /// Asks the device to check one file against a checksum. The wire order is area, name, then the
    /// 32-bit checksum.
    /// </summary>
    [Request]
    internal class ValidateFile_Request : DeviceRequest<ValidateFile_Request>
    {
        private FileArea fileArea;
        private TStringA fileName;
        /// <summary>
        /// The value must be computed the same way the device computes it, or the reply reports a
        /// mismatch even for a correct file.
        /// </summary>
        private TU32 checksum;

        /// <summary>
        /// Id 19 is shared with ValidateFile_Response.
        /// </summary>
        public const byte Id = 19;
        /// <summary>
        /// Initializes the class
        /// </summary>
        public ValidateFile_Request()
        {
            fileArea = FileArea.None;
            fileName = new TStringA();
            // Defaults to a fresh TU32, so a blank request carries that type's default value.
            checksum = new TU32();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidateFile_Request"/> class.
        /// </summary>
        /// <param name="fileArea">Indentifies the file area location of the file to be validated.</param>
        /// <param name="fileName">The file path of the file to be validated.</param>
        /// <param name="checksum">Check value, calculate by receiver equal to the senders method.</param>
        public ValidateFile_Request(FileArea fileArea, TStringA fileName, TU32 checksum)
        {
            this.fileArea = fileArea;
            this.fileName = fileName;
            this.checksum = checksum;
        }

        /// <summary>
        /// Gets or sets the indentifies the file area location of the file to be validated.
        /// </summary>
        public FileArea FileArea { get { return this.fileArea; } set { this.fileArea = value; } }

        /// <summary>
        /// Gets or sets the file path of the file to be validated.
        /// </summary>
        public TStringA FileName { get { return this.fileName; } set { this.fileName = value; } }

        /// <summary>
        /// Gets or sets the check value, calculate by receiver equal to the senders method.
        /// </summary>
        public TU32 Checksum { get { return this.checksum; } set { this.checksum = value; } }


        /// <summary>
        /// Gets a value indicating whether the message is internal.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }


        /// <summary>
        /// Gets the message's id.
        /// </summary>
        public override byte Func_Id { get { return ValidateFile_Request.Id; } }

        /// <summary>
        /// Gets the message's name.
        /// </summary>
        public override string Func_Name { get { return "ValidateFile"; } }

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

                // FileName
                this.fileName.ToBinaryStream(writer);

                // Checksum
                this.checksum.ToBinaryStream(writer);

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

                // Checksum
                Globals.UnPack(reader, out this.checksum);

                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Earlier fields may already be overwritten when this runs.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

    }
}
