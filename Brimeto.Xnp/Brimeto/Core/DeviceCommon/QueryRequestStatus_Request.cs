using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.DeviceCommon
{
    /// <summary>
	/// The Request Status command requests the status of a PARENTLESS command (e.g. PlayInstructionSequence,ClearAllocations).  If the command fails, the code and subsystem identifying the error is also sent.  This command is local to supervision and does not exist on any interface. 
    /// </summary>
    /// <seealso cref="DeviceRequest{QueryRequestStatus_Request}" ></seealso>
    [Request]
    internal class QueryRequestStatus_Request : DeviceRequest<QueryRequestStatus_Request>
    {
        #region Constructors

        /// <summary>
        /// These five fields make up the wire payload, in the order they are written: message type,
        /// interface id, message id, command handle, then source address.
        /// </summary>
        private FiMessageType _requestMessageType;
        private TU8 _requestInterfaceId; // The Interface Id of the command to check status for.		
        private TU8 _requestMessageId; // The Function Id of the command to check status for.		
        private TU8 _requestCommandHandle; // The Command Handle of the command to check status for.		
        private TU16 _sourceAddress;

        #endregion Constructors

        #region Function Id

        /// <summary>
        /// Function ID
        /// </summary>
        public const byte Id = 0x05;
        #endregion

        /// <summary>
		/// Initializes a new instance of the <see cref="QueryRequestStatus_Request"/> class.
        /// </summary>
        public QueryRequestStatus_Request()
        {
            // Each field starts as a fresh empty value so that serializing a default-constructed
            // request never touches a null member.
            _requestMessageType = FiMessageType.None;
            _requestInterfaceId = new TU8();
            _requestMessageId = new TU8();
            _requestCommandHandle = new TU8();
            _sourceAddress = new TU16();
        }

        /// <summary>
		/// Initializes a new instance of the <see cref="QueryRequestStatus_Request"/> class.
        /// </summary>
        /// <param name="requestMessageType"></param>
        /// <param name="requestInterfaceId">The interface id</param>
        /// <param name="requestMessageId">The message id (function id)</param>
        /// <param name="requestCommandHandle">The command handle</param>
        public QueryRequestStatus_Request(FiMessageType requestMessageType, TU8 requestInterfaceId, TU8 requestMessageId, TU8 requestCommandHandle, TU16 sourceAddress)
        {
            // The arguments are stored as given without any null check, so passing null for a TU8
            // or TU16 here makes ToBinaryStream throw later.
            _requestMessageType = requestMessageType;
            _requestInterfaceId = requestInterfaceId;
            _requestMessageId = requestMessageId;
            _requestCommandHandle = requestCommandHandle;
            _sourceAddress = sourceAddress;
        }

        /// <summary>
		/// Gets or sets the requests message type.
        /// </summary>
        public FiMessageType RequestMessageType
        {
            get => _requestMessageType;
            set => _requestMessageType = value;
        }
        
        /// <summary>
		/// Gets or sets the requests interface id.
        /// </summary>
        public TU8 RequestInterfaceId
        {
            get => _requestInterfaceId;
            set => _requestInterfaceId = value;
        }

        /// <summary>
		/// Gets or sets the requests message id.
        /// </summary>
        public TU8 RequestMessageId
        {
            get => _requestMessageId;
            set => _requestMessageId = value;
        }

        /// <summary>
		/// Gets or sets the requests command handle.
        /// </summary>
        public TU8 RequestCommandHandle
        {
            get => _requestCommandHandle;
            set => _requestCommandHandle = value;
        }

        /// <summary>
        /// The source address is written last on the wire; putting it anywhere else would shift
        /// every field after it for the reader.
        /// </summary>
        public TU16 SourceAddress
        {
            get => _sourceAddress;
            set => _sourceAddress = value;
        }
        /// <summary>
		/// Indicates if the request is Internal or External.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal => true;

        /// <summary>
        /// The function ID.
        /// </summary>
        public override byte Func_Id => Id;

        /// <summary>
        /// Function name.
        /// </summary>
        public override string Func_Name => "QueryRequestStatus";

        /// <summary>
        /// The function interface ID.
        /// </summary>
        public override byte Func_InterfaceId => 2;

        /// <summary>
        /// The default time out is 3.
        /// </summary>
        public override TU16 DefaultTimeOut => 3;

        /// <summary>
        /// Writes the data to the stream.
        /// </summary>
        /// <param name="writer">The <see cref="T:System.IO.BinaryWriter" /> to which the data is to be written.</param>
        /// <exception cref="T:System.ArgumentNullException">
        /// writer is <see langword="null" />.
        /// </exception>
        /// <see cref="QueryRequestStatus_Request"/>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The enum is written first, and ParseBinaryStream reads it back first, so the
                // field order in the two methods must stay identical.
                TrblSerializeRoot.WriteEnum<FiMessageType>(_requestMessageType, writer);
                _requestInterfaceId.ToBinaryStream(writer);
                _requestMessageId.ToBinaryStream(writer);
                _requestCommandHandle.ToBinaryStream(writer);
                _sourceAddress.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // This bare rethrow only passes the exception on unchanged; unlike parsing, a
                // failed write sets no status.
                throw;
            }
        }

        /// <summary>
        /// Reads the parameter data from the stream.
        /// </summary>
        /// <param name="reader">The <see cref="T:System.IO.BinaryReader" /> from which the data is to be read.</param>
        /// <param name="count"></param>
        /// <exception cref="T:System.ArgumentNullException">
        /// reader is <see langword="null" />.
        /// </exception>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The cast is needed because ReadEnum returns the value untyped; the order of the
                // following UnPack calls mirrors the write order exactly.
                _requestMessageType = (FiMessageType)TrblSerializeRoot.ReadEnum<FiMessageType>(reader);
                Globals.UnPack(reader, out _requestInterfaceId);
                Globals.UnPack(reader, out _requestMessageId);
                Globals.UnPack(reader, out _requestCommandHandle);
                Globals.UnPack(reader, out _sourceAddress);
                // Complete is set only after all five fields have been read, so a short stream
                // leaves the status at Failed rather than partly filled.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Failed is recorded before rethrowing, so fields that were read before the error
                // may still hold new values.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
