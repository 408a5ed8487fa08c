using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Core.FileTransfer
{
    /// <summary>
    /// Reply to a ListFiles request. Its only field is the array of file names, laid out the same
    /// way as in ListFolders_Response.
    /// </summary>
    [Response]
    internal class ListFiles_Response : DeviceResponse<ListFiles_Response>
    {
        private TArray<TStringA> files;

        /// <summary>
        /// Must match ListFiles_Request.Id so that the reply pairs with the request.
        /// </summary>
        public const byte Id = 18;
        /// <summary>
        /// Initializes the class
        /// </summary>
        public ListFiles_Response()
        {
            // An empty array means a default reply still serializes, as a list with no names.
            files = new TArray<TStringA>();
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ListFiles_Response"/> class.
        /// </summary>
        /// <param name="files">Array of file names: 23 signs max, terminated with 0</param>
        public ListFiles_Response(TArray<TStringA> files)
        {
            this.files = files;
        }

        /// <summary>
        /// Gets or sets the array of file names: 23 signs max, terminated with 0
        /// </summary>
        public TStringA[] Files { get { return (TStringA[])this.files; } set { this.files = (TArray<TStringA>)value; } }

        /// <summary>
        /// ListFiles Response does not need to be internal
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }


        /// <summary>
        /// Gets the message's id.
        /// </summary>
        public override byte Func_Id { get { return ListFiles_Response.Id; } }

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
                this.files.ToBinaryStream(writer);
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
                // The count argument is ignored. How far the reader goes is decided by the array's
                // own encoding.
                Globals.UnPack(reader, out this.files);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Sets Failed and then rethrows. The original exception still reaches the caller.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

    }
}
