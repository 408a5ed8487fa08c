using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Core.FileTransfer
{
    /// <summary>
    /// Reply to CopyFolder. It has no fields, so getting it back is the whole result.
    /// </summary>
    [Response]
    internal class CopyFolder_Response : DeviceResponse<CopyFolder_Response>
    {
        /// <summary>
        /// Must match CopyFolder_Request.Id for the pairing to work.
        /// </summary>
        public const byte Id = 8;
        /// <summary>
        /// Gets a value indicating whether the message is internal.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }


        /// <summary>
        /// Gets the message's id.
        /// </summary>
        public override byte Func_Id { get { return CopyFolder_Response.Id; } }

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


        /// <summary>
        /// Output the binary stream
        /// </summary>
        /// <param name="writer">stream to write to</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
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
                // Nothing is read from the stream. The parse completes even if bytes remain.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

    }
}
