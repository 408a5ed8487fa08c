namespace Brimeto.Core.CmdMgr
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Data;
    using Brimeto.Types.Devices;

    /// <summary>
    /// Event from the client telling the command manager that issuing the command has finished.
    /// </summary>
    [ClientEvent]
    internal class IssueComplete_Event : DeviceEventFromClient<IssueComplete_Event>
    {
        private TU32 _CommandId;
        // constants
        public const byte Id = 0x01;

        /// <summary>
        /// Empty Constructor
        /// </summary>
        public IssueComplete_Event()
        {
            this._CommandId = new TU32();
        }

        /// <summary>
        ///  Value Constructor
        /// </summary>
        public IssueComplete_Event(TU32 commandId)
        {
            this._CommandId = commandId;
        }

        /// <summary>
        /// CommandId
        /// </summary>
        public TU32 CommandId
        {
            get { return _CommandId; }
            set { _CommandId = value; }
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
        public override string Func_Name { get { return "IssueComplete"; } }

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
                // The body is only the command id, so the reader must read exactly one TU32.
                this._CommandId.ToBinaryStream(writer);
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
                // On failure Parsed is set to Failed and the exception still propagates to the
                // caller.
                Globals.UnPack<TU32>(reader, out _CommandId);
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
