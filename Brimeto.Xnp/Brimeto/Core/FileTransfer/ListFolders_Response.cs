using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Core.FileTransfer
{
    /// <summary>
    /// Reply to a ListFolders request. The body is only the array of folder names, so the bytes
    /// written and read here must stay in the same form the device uses for a name array.
    /// </summary>
    [Response]
    internal class ListFolders_Response : DeviceResponse<ListFolders_Response>
    {
        private TArray<TStringA> folders;

        /// <summary>
        /// Shares id 17 with the ListFolders request, so a request and its reply are matched by
        /// this value together with interface id 16.
        /// </summary>
        public const byte Id = 17;
        /// <summary>
        /// Initializes the class
        /// </summary>
        public ListFolders_Response()
        {
            // Starts with an empty array so that writing a reply that was never filled still has
            // an array to serialize.
            folders = new TArray<TStringA>();
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ListFolders_Response"/> class.
        /// </summary>
        /// <param name="folders">Array of folder names: 23 signs max, terminated with 0</param>
        public ListFolders_Response(TArray<TStringA> folders)
        {
            // Keeps the caller's array as it is. A null here would only fail later, when the reply
            // is written.
            this.folders = folders;
        }

        /// <summary>
        /// Gets or sets the array of folder names: 23 signs max, terminated with 0
        /// </summary>
        public TStringA[] Folders { get { return (TStringA[])this.folders; } set { this.folders = (TArray<TStringA>)value; } }

        /// <summary>
        /// ListFolders doesn't need to be internal
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }


        /// <summary>
        /// Gets the message's id.
        /// </summary>
        public override byte Func_Id { get { return ListFolders_Response.Id; } }

        /// <summary>
        /// Gets the message's name.
        /// </summary>
        public override string Func_Name { get { return "ListFolders"; } }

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
                this.folders.ToBinaryStream(writer);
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
                // Replaces the whole array with what was read from the stream. The count argument
                // is not used to limit the read.
                Globals.UnPack(reader, out this.folders);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Marks the reply as failed before rethrowing, so callers can tell a broken parse
                // from one that never ran.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

    }
}
