/*
 * Defines the request and response messages for the "OpenCommand" function, which uses function id
 * 1 on interface 251. The request carries a command id, flags and a payload, and the response
 * carries only a command id. Each class writes its fields to a BinaryWriter in a fixed order and
 * reads them back with Globals.UnPack in that same order. After reading, it sets Parsed to
 * Complete, or to Failed if any read throws.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.CmdMgr
{
    // Open Command Request Definition
    // Parameters
    // - CommandId
    // - Flags
    // - Payload
    [Request]
    class OpenCommand_Request : DeviceRequest<OpenCommand_Request>
    {
        /// <summary>
        /// Written and read first by both ToBinaryStream and ParseBinaryStream, ahead of the flags
        /// and the payload.
        /// </summary>
        private TU32 _commandId;
        private TU32 _flags;
        private Payload _payload;

        /// Request Command Id constant
        ///
        new public const byte Id = 1;


        /// Request class constructor
        /// 
        public OpenCommand_Request()
        {
            // Gives every field a fresh value so that ToBinaryStream, which calls into each field,
            // has an instance to write even if no setter has been used.
            _commandId = new TU32();
            _flags = new TU32();
            _payload = new Payload();
        }

        /// Request class parameter constructor
        ///
        public OpenCommand_Request(TU32 commandId, TU32 flags, Payload payload)
        {
                // Stores the given values as they are, with no checks, and the setters below do
                // the same.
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

        /// CmdMgr_OpenCommand command Id
        ///
        public override byte Func_Id
        {
            // Returns this class's own constant, which hides the base Id through new. The request
            // and the response both use 1, so the id alone does not tell them apart.
            get { return OpenCommand_Request.Id; }
        }

        /// CmdMgr_OpenCommand command Tag
        public override string Func_Name
        {
            get { return "OpenCommand"; }
        }

        /// <summary>
        /// The same value, 251, is returned by both classes here and by the Close and Query pairs
        /// in this namespace.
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

        // Serializer for OpenCommand_Request
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The fields go out as command id, then flags, then payload. ParseBinaryStream
                // reads them back in sequence, so reordering either side shifts every later field.
                _commandId.ToBinaryStream(writer);
                _flags.ToBinaryStream(writer);
                _payload.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows unchanged. Bytes already written for earlier fields stay in the writer,
                // so a failure can leave a partial message behind.
                throw;
            }
        }


        // Parser for OpenCommand_Request
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Must follow the write order in ToBinaryStream exactly, since each UnPack
                // continues from where the previous read left the reader.
                Globals.UnPack(reader, out this._commandId); // CommandId
                Globals.UnPack(reader, out this._flags); // Flags
                Globals.UnPack(reader, out this._payload); // Payload
                // Reached only after all three fields have been read without an exception.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Marks the object as Failed before rethrowing. Fields read successfully before
                // the failing one keep their new values.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }


    // Open Command Response Definition
    // Parameters
    // - CommandId
    [Response]
    class OpenCommand_Response : DeviceResponse<OpenCommand_Response>
    {
        /// <summary>
        /// Unlike the Close and Query responses, this response has no status and no payload, so its
        /// wire form is the command id alone.
        /// </summary>
        private TU32 _commandId;

        /// Response Command Id constant
        ///
        new public const byte Id = 1;


        /// Response class constructor
        ///
        public OpenCommand_Response()
        {
            _commandId = new TU32();
        }

        /// Response class parameter constructor
        ///
        public OpenCommand_Response(TU32 commandId)
        {
                _commandId = commandId;
        }

        // Getters/Setters for Response data elements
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

        /// CmdMgr_OpenCommand command Id
        ///
        public override byte Func_Id
        {
            get { return OpenCommand_Response.Id; }
        }

        /// CmdMgr_OpenCommand command Tag
        public override string Func_Name
        {
            get { return "OpenCommand"; }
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

        // Serializer for OpenCommand_Response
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


        // Parser for OpenCommand_Response
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The only field, so Complete is set as soon as this single read succeeds.
                Globals.UnPack(reader, out this._commandId); // CommandId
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
