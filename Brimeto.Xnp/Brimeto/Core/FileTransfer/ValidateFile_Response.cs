using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Core.FileTransfer
{
    /// <summary>
    /// Reply to ValidateFile. Equal reports whether the file matched, and Calculated holds the
    /// checksum the device computed, which is useful for diagnosing a mismatch.
    /// </summary>
    [Response]
    internal class ValidateFile_Response : DeviceResponse<ValidateFile_Response>
    {
        private TBool equal;
        private TU32 calculated;

        /// <summary>
        /// Must match ValidateFile_Request.Id.
        /// </summary>
        public const byte Id = 19;
        /// <summary>
        /// Initializes the class
        /// </summary>
        public ValidateFile_Response()
        {
            // Both fields start as default instances, so writing a blank reply still works.
            equal = new TBool();
            calculated = new TU32();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidateFile_Response"/> class.
        /// </summary>
        /// <param name="equal">State of the validation: true file and checksum equal false otherwise</param>
        /// <param name="calculated">Returns the calculated checksum</param>
        public ValidateFile_Response(TBool equal, TU32 calculated)
        {
            this.equal = equal;
            this.calculated = calculated;
        }

        /// <summary>
        /// Gets or sets the state of the validation: true file and checksum equal false otherwise
        /// </summary>
        public TBool Equal { get { return this.equal; } set { this.equal = value; } }

        /// <summary>
        /// Gets or sets the returns the calculated checksum
        /// </summary>
        public TU32 Calculated { get { return this.calculated; } set { this.calculated = value; } }


        /// <summary>
        /// Gets a value indicating whether the message is internal.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }


        /// <summary>
        /// Gets the message's id.
        /// </summary>
        public override byte Func_Id { get { return ValidateFile_Response.Id; } }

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
                // The flag is written first and then the checksum. ParseBinaryStream reads them in
                // this same order.
                this.equal.ToBinaryStream(writer);
                this.calculated.ToBinaryStream(writer);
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
                // Reads the flag, then the checksum. Reversing these would misread both.
                Globals.UnPack(reader, out this.equal);
                Globals.UnPack(reader, out this.calculated);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // If the second read fails, Equal may already hold the new value while Calculated
                // does not.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

    }
}
