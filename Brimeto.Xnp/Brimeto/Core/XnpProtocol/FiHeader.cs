/*
 * Holds the fields of one FI message header and moves them to and from a binary stream in a fixed
 * order: interface id, message type, message id, timeout, command handle, request status, data
 * offset. ToBinaryStream writes that order and ParseBinaryStream reads it back the same way, so a
 * header written by one parses field for field by the other. Equality compares all seven fields by
 * value. ParseBinaryStream records its outcome in the inherited Parsed status.
 */
using System;

using Brimeto.Types.Devices;
using Brimeto.Types;
using System.IO;

namespace Brimeto.Core.XnpProtocol
{
    /// <summary>
    /// Instances are mutable through every property setter, and equality is by field value rather
    /// than by reference.
    /// </summary>
    [Data]
    class FiHeader : DeviceValueType
    {
        /// <summary>
        /// Exposed through the Type_Id override so code holding only a DeviceValueType reference
        /// can read which kind of value this is.
        /// </summary>
        public const ushort TypeId = 44514;
        public override ushort Type_Id => TypeId;

        TU8 interfaceId;         // Identifier for this specific class. 0x00 reserved for broadcasts.
        public TU8 InterfaceId { get => interfaceId; set => interfaceId = value; }
        FiMessageType messageType;       // Message Type (Request/Response
        public FiMessageType MessageType { get => messageType; set => messageType = value; }
        TU8 messageId;           // Identifier for this specific message
        public TU8 MessageId { get => messageId; set => messageId = value; }
        TU16 timeout;            // Seconds, approximate time (Request message only)
        public TU16 Timeout { get => timeout; set => timeout = value; }
        TU8 commandHandle;              // Variable identifier used to map request and response together
        public TU8 CommandHandle { get => commandHandle; set => commandHandle = value; }

        RequestStatus requestStatus;        // Status of a response request
        public RequestStatus RequestStatus { get => requestStatus; set => requestStatus = value; }
        TU8 dataOffset;          // Number of bytes to the free-format portion of response class
        public TU8 DataOffset { get => dataOffset; set => dataOffset = value; }

        /// <summary>
        /// Gives every field a value, with no message type and an Ok status, so a default header
        /// can be written or compared without touching an unset field.
        /// </summary>
        public FiHeader() {
            interfaceId = new TU8();
            messageType = FiMessageType.None;
            messageId = new TU8();
            timeout = new TU16();
            commandHandle = new TU8();
            requestStatus = RequestStatus.Ok;
            dataOffset = new TU8();
        }

        /// <summary>
        /// Takes the fields in the same order ToBinaryStream writes them and stores them as given.
        /// </summary>
        public FiHeader(TU8 interfaceId, FiMessageType messageType, TU8 messageId, TU16 timeout, TU8 commandHandle, RequestStatus requestStatus, TU8 dataOffset) {
            this.interfaceId = interfaceId;
            this.messageType = messageType;
            this.messageId = messageId;
            this.timeout = timeout;
            this.commandHandle = commandHandle;
            this.requestStatus = requestStatus;
            this.dataOffset = dataOffset;
        }

        #region Equals/Comparison
        /// <summary>
        /// The same value for every instance keeps the hash consistent with Equals even after
        /// setters change fields. The cost is that all headers share one bucket in hashed
        /// collections.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }

        public override bool Equals(Object obj) {
            if (obj == null)
                return false;

            // Any object whose runtime type is not exactly FiHeader, subclasses included, goes to
            // the base comparison instead of being compared field by field.
            if (obj.GetType() != typeof(FiHeader))
                return base.Equals(obj);

            FiHeader other = (FiHeader)obj;

            // The first mismatching field ends the comparison with false.
            if (!interfaceId.Equals(other.interfaceId))
                return false;
            if (!messageType.Equals(other.messageType))
                return false;
            if (!messageId.Equals(other.messageId))
                return false;
            if (!timeout.Equals(other.timeout))
                return false;
            if (!commandHandle.Equals(other.commandHandle))
                return false;
            if (!requestStatus.Equals(other.requestStatus))
                return false;
            if (!dataOffset.Equals(other.dataOffset))
                return false;

            return true;
        }

        /// <summary>
        /// Casting to object keeps these null checks from calling this operator again. When only b
        /// is null, a.Equals(b) hits its null check and returns false, so the result matches the
        /// reversed case.
        /// </summary>
        public static bool operator ==(FiHeader a, FiHeader b) {
            // If both are null, return true.
            if (((object)a == null) && ((object)b == null)) {
                return true;
            }

            // If only the first is null, return false.
            if ((object)a == null) {
                return false;
            }
            return a.Equals(b);
        }

        public static bool operator !=(FiHeader a, FiHeader b) {
            return !(a == b);
        }
        #endregion

        /// <summary>
        /// This write order is the wire layout. Moving a field here without the same move in
        /// ParseBinaryStream misaligns every field read after it. Exceptions reach the caller
        /// unchanged.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                interfaceId.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<FiMessageType>(messageType, writer);
                messageId.ToBinaryStream(writer);
                timeout.ToBinaryStream(writer);
                commandHandle.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<RequestStatus>(requestStatus, writer);
                dataOffset.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Parsed becomes Complete only after dataOffset, the last field, has been read. On any
        /// exception Parsed becomes Failed and the exception is rethrown. Fields read before the
        /// failure keep their new values.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                Globals.UnPack(reader, out interfaceId);
                messageType = (FiMessageType)CalrivoSerializeRoot.ReadEnum<FiMessageType>(reader);
                Globals.UnPack(reader, out messageId);
                Globals.UnPack(reader, out timeout);
                Globals.UnPack(reader, out commandHandle);
                requestStatus = (RequestStatus)CalrivoSerializeRoot.ReadEnum<RequestStatus>(reader);
                Globals.UnPack(reader, out dataOffset);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
