/*
 * Defines the request and response messages for the "QueryCommand" function, which uses function
 * id 3 on interface 251. The request has the same layout as the open request: command id, flags
 * and payload. The response returns the command id, a QueryStatus and a payload. Both classes
 * serialize their fields in declaration order and parse them back in that order with
 * Globals.UnPack, with the status going through the CalrivoSerializeRoot enum helpers instead.
 * Parsed ends as Complete after a full read, or Failed if a read throws.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.CmdMgr
{
    // Query Command Request Definition
    // Parameters
    // - CommandId
    // - Flags
    // - Payload
    [Request]
    class QueryCommand_Request : DeviceRequest<QueryCommand_Request>
    {
        /// <summary>
        /// Field order here matches the wire order used by ToBinaryStream and ParseBinaryStream.
        /// </summary>
        private TU32 _commandId;
        private TU32 _flags;
        private Payload _payload;

        /// Request Command Id constant
        ///
        new public const byte Id = 3;


        /// Request class constructor
        /// 
        public QueryCommand_Request()
        {
            // Creates fresh instances for every field so a request built with no arguments can
            // still be serialized.
            _commandId = new TU32();
            _flags = new TU32();
            _payload = new Payload();
        }

        /// Request class parameter constructor
        ///
        public QueryCommand_Request(TU32 commandId, TU32 flags, Payload payload)
        {
                // Keeps the caller's values as given, and nothing here checks them.
                _commandId = commandId;
                _flags = flags;
                _payload = payload;
        }

        // Getters/Setters for Request data elements
                public TU32 CommandId
                {
                get { return _commandId; }
                set { _commandId = value; }
                }

                public TU32 Flags
                {
                get { return _flags; }
                set { _flags = value; }
                }

                public Payload Payload
                {
                get { return _payload; }
                set { _payload = value; }
                }
        /// Internal special case command
        ///
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// CmdMgr_QueryCommand command Id
        ///
        public override byte Func_Id
        {
            // Returns 3, the constant this class declares with new. The response below returns the
            // same number, so the request and response share a function id and differ by class.
            get { return QueryCommand_Request.Id; }
        }

        /// CmdMgr_QueryCommand command Tag
        public override string Func_Name
        {
            get { return "QueryCommand"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 251; }
        }

        /// Default timeout of Request
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)3; }
        }

        // Serializer for QueryCommand_Request
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Writes command id, flags, payload in that order, and ParseBinaryStream must
                // consume them in exactly the same sequence.
                _commandId.ToBinaryStream(writer);
                _flags.ToBinaryStream(writer);
                _payload.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Passes the exception on unchanged. Anything already written for earlier fields
                // is not removed from the writer.
                throw;
            }
        }


        // Parser for QueryCommand_Request
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Each UnPack picks up where the previous read stopped, so this order has to
                // mirror ToBinaryStream.
                Globals.UnPack(reader, out this._commandId); // CommandId
                Globals.UnPack(reader, out this._flags); // Flags
                Globals.UnPack(reader, out this._payload); // Payload
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Records the failure before rethrowing. Fields read before the one that threw
                // keep their newly read values.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }


    // Query Command Response Definition
    // Parameters
    // - CommandId
    // - Status
    // - Payload
    [Response]
    class QueryCommand_Response : DeviceResponse<QueryCommand_Response>
    {
        /// <summary>
        /// The status sits between the command id and the payload, both in memory and on the wire.
        /// </summary>
        private TU32 _commandId;
        private QueryStatus _status;
        private Payload _payload;

        /// Response Command Id constant
        ///
        new public const byte Id = 3;


        /// Response class constructor
        ///
        public QueryCommand_Response()
        {
            _commandId = new TU32();
            // The status starts at QueryStatus.None, so a response built with no arguments still
            // writes a defined enum value.
            _status = QueryStatus.None;
            _payload = new Payload();
        }

        /// Response class parameter constructor
        ///
        public QueryCommand_Response(TU32 commandId, QueryStatus status, Payload payload)
        {
                // Assigns the three values as passed, without validation.
                _commandId = commandId;
                _status = status;
                _payload = payload;
        }

        // Getters/Setters for Response data elements
                public TU32 CommandId
                {
                get { return _commandId; }
                set { _commandId = value; }
                }

                public QueryStatus Status
                {
                get { return _status; }
                set { _status = value; }
                }

                public Payload Payload
                {
                get { return _payload; }
                set { _payload = value; }
                }
        /// Internal special case command
        ///
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// CmdMgr_QueryCommand command Id
        ///
        public override byte Func_Id
        {
            get { return QueryCommand_Response.Id; }
        }

        /// CmdMgr_QueryCommand command Tag
        public override string Func_Name
        {
            get { return "QueryCommand"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 251; }
        }

        /// Default timeout of Response
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)3; }
        }

        // Serializer for QueryCommand_Response
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _commandId.ToBinaryStream(writer);
                // The status goes through CalrivoSerializeRoot rather than a TU type's
                // ToBinaryStream, so its encoding depends on that helper and must match ReadEnum
                // in the parser.
                CalrivoSerializeRoot.WriteEnum<QueryStatus>(_status, writer);
                _payload.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }


        // Parser for QueryCommand_Response
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out this._commandId); // CommandId
                // Read in the same position WriteEnum put it, after the command id and before the
                // payload. The helper's result is cast back to QueryStatus.
                this._status = (QueryStatus)CalrivoSerializeRoot.ReadEnum<QueryStatus>(reader); // Status
                Globals.UnPack(reader, out this._payload); // Payload
                // Set only after the command id, the status and the payload have all been read.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Failed is set before the exception propagates, so callers that catch it can
                // still see that this response is incomplete.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
