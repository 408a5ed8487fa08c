namespace Brimeto.Core.CmdMgr
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Data;
    using Brimeto.Types.Devices;

    /// <summary>
    /// Event from the server reporting the final status of a command, identified by its command id.
    /// </summary>
    [DeviceEvent]
    internal class CommandCompleted_Event : DeviceEventFromServer<CommandCompleted_Event>
    {
        private TU32 _CommandId;
        private QueryStatus _Status;
        // constants
        public const byte Id = 0x02;

        /// <summary>
        /// Empty Constructor
        /// </summary>
        public CommandCompleted_Event()
        {
            this._CommandId = new TU32();
            // New instances start with a None status until a value is set or parsed.
            this._Status = QueryStatus.None;
        }

        /// <summary>
        ///  Value Constructor
        /// </summary>
        public CommandCompleted_Event(TU32 commandId, QueryStatus status)
        {
            this._CommandId = commandId;
            this._Status = status;
        }

        /// <summary>
        /// CommandId
        /// </summary>
        public TU32 CommandId
        {
            get { return _CommandId; }
            set { _CommandId = value; }
        }

		/// <summary>
        /// Status
        /// </summary>
        public QueryStatus Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        #region Func Properties
        /// <summary>
        /// Property that returns the function ID.  It is defined in the PDL document.
        /// </summary>
        public override byte Func_Id { get { return Id; } }

        /// <summary>
        /// Property that returns true if this is an internal element (not exposed to users)
        /// This can only be used on PDL defined elements.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// <summary>
        /// Property that returns the function name.  It is defined in the PDL document.
        /// </summary>
        public override string Func_Name { get { return "CommandCompleted"; } }

        /// <summary>
        /// Property that returns the function's InterfaceId.  It is defined in the PDL document.
        /// </summary>
        public override byte Func_InterfaceId { get { return 0xFB; } } 
        #endregion

        /// <summary>
        /// Writes the binary stream.
        /// </summary>
        /// <param name="writer"> The writer. </param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this._CommandId.ToBinaryStream(writer);
                // The status is written through the shared enum helper; ReadEnum on the parse side
                // must use the same enum type.
                CalrivoSerializeRoot.WriteEnum<QueryStatus>(_Status, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Parses the binary stream.
        /// </summary>
        /// <param name="reader"> The reader. </param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TU32>(reader, out _CommandId);
				// The value ReadEnum returns is cast back to QueryStatus after the command id has
				// been read.
				_Status = (QueryStatus) CalrivoSerializeRoot.ReadEnum<QueryStatus>(reader);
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
