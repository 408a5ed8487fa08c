using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.CmdMgr
{
    // Close Command Request Definition
    // Parameters
    // - CommandId
    [Request]
    class CloseCommand_Request : DeviceRequest<CloseCommand_Request>
    {
        /// <summary>
        /// The request carries only CommandId; the Close response adds a status and a payload.
        /// </summary>
        private TU32 _commandId;

        /// Request Command Id constant
        ///
        new public const byte Id = 2;


        /// Request class constructor
        /// 
        public CloseCommand_Request()
        {
            _commandId = new TU32();
        }

        /// Request class parameter constructor
        ///
        public CloseCommand_Request(TU32 commandId)
        {
                _commandId = commandId;
        }

        // Getters/Setters for Request data elements
                public TU32 CommandId
                {
                get { return _commandId; }
                set { _commandId = value; }
                }
        /// Internal special case command
        ///
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// CmdMgr_CloseCommand command Id
        ///
        public override byte Func_Id
        {
            get { return CloseCommand_Request.Id; }
        }

        /// CmdMgr_CloseCommand command Tag
        public override string Func_Name
        {
            get { return "CloseCommand"; }
        }

        /// <summary>
        /// Interface id 251 and Func_Id 2 together identify Close; the response reports the same
        /// pair.
        /// </summary>
        public override byte Func_InterfaceId
        {
            get { return 251; }
        }

        /// Default timeout of Request
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)3; }
        }

        // Serializer for CloseCommand_Request
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _commandId.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }


        // Parser for CloseCommand_Request
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The count argument is ignored; exactly one TU32 is read.
                Globals.UnPack(reader, out this._commandId); // CommandId
                // Complete is set only after the read succeeds.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }


    // Close Command Response Definition
    // Parameters
    // - CommandId
    // - Status
    // - Payload
    [Response]
    class CloseCommand_Response : DeviceResponse<CloseCommand_Response>
    {
        /// <summary>
        /// The wire order is CommandId, Status, Payload, in both the serializer and the parser.
        /// </summary>
        private TU32 _commandId;
        private QueryStatus _status;
        private Payload _payload;

        /// Response Command Id constant
        ///
        new public const byte Id = 2;


        /// Response class constructor
        ///
        public CloseCommand_Response()
        {
            _commandId = new TU32();
            // The status starts as None until it is set or parsed.
            _status = QueryStatus.None;
            _payload = new Payload();
        }

        /// Response class parameter constructor
        ///
        public CloseCommand_Response(TU32 commandId, QueryStatus status, Payload payload)
        {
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

        /// CmdMgr_CloseCommand command Id
        ///
        public override byte Func_Id
        {
            get { return CloseCommand_Response.Id; }
        }

        /// CmdMgr_CloseCommand command Tag
        public override string Func_Name
        {
            get { return "CloseCommand"; }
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

        // Serializer for CloseCommand_Response
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _commandId.ToBinaryStream(writer);
                // The status is written as an enum through CalrivoSerializeRoot, not through
                // TU32, so its width on the wire comes from that helper.
                CalrivoSerializeRoot.WriteEnum<QueryStatus>(_status, writer);
                _payload.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }


        // Parser for CloseCommand_Response
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out this._commandId); // CommandId
                // The read must use the same enum helper and type as WriteEnum, or the Payload
                // that follows is read from the wrong offset.
                this._status = (QueryStatus)CalrivoSerializeRoot.ReadEnum<QueryStatus>(reader); // Status
                Globals.UnPack(reader, out this._payload); // Payload
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Any failure marks the response Failed and rethrows; fields read before the fault
                // keep their new values.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
