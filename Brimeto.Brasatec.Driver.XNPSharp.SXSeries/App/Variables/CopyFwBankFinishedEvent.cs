using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
    // --------------------------------------------
    // class : CopyFwBankFinished
    // --------------------------------------------
    [DeviceEvent]
    class CopyFwBankFinishedEvent : DeviceEventFromServer<CopyFwBankFinishedEvent>
    {
        /// <summary>
        /// This event reports the end of a firmware bank copy; its layout matches the other
        /// finished events: bool, then string.
        /// </summary>
        private TBool is_successful;
        // if true, the request was executed without errors
        private TStringA message;
        // an optional message from TSP to display in a user interface
        // only valid if !is_successful
        public const byte EventId = 5; // 0x05;

        #region Constructors
        /// <summary>
        /// Both fields are created so that serializing a default event writes false and an empty
        /// message.
        /// </summary>
        public CopyFwBankFinishedEvent()
        {
            this.is_successful = new TBool();

            this.message = new TStringA();

        }
        public CopyFwBankFinishedEvent(TBool is_successful, TStringA message)
        {
            this.is_successful = (TBool)is_successful;

            this.message = (TStringA)message;

        }
        #endregion
        #region Public Properties
        /// <summary>
        /// FinishedFlag is true when the bank copy succeeded; message is only meaningful when it is
        /// false.
        /// </summary>
        public TBool FinishedFlag
        {
            get
            {
                return this.is_successful;
            }
            set
            {
                this.is_successful = value;
            }
        }
        public TStringA MessageText
        {
            get
            {
                return this.message;
            }
            set
            {
                this.message = value;
            }
        }
        #endregion

        #region Overridden methods
        ///<summary>
        ///Function ID  for serialized data
        ///</summary>
        public override Byte Func_Id
        {
            get
            {
                // Event id 5 within interface 50 identifies the copy-finished event.
                return EventId;
            }
        }
        [System.ComponentModel.DefaultValue(false)]
        ///<summary>
        ///This method returns true if internal function
        ///</summary>
        public override Boolean IsInternal
        {
            get
            {
                return false;
            }
        }
        public override String Func_Name
        {
            get
            {
                return "CopyFwBankFinished";
            }
        }
        ///<summary>
        ///Interface ID for serialized data
        ///</summary>
        public override Byte Func_InterfaceId
        {
            get
            {
                return 50; // interface function id
            }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The write order must stay the same as the read order in ParseBinaryStream.
                is_successful.ToBinaryStream(writer);
                // Send serialization

                message.ToBinaryStream(writer);
                // Send serialization
                // sending a body



            }
            catch (Exception)
            {
                throw;
            }		
        }
        /// <summary>
        /// count is ignored; only the bool and the string are consumed.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out is_successful);
                // Receive deserialization - define variable first

                Globals.UnPack(reader, out message);
                // Receive deserialization - define variable first
                // message is completely processed
                this.Parsed = ParsedStatus.Parsed;

            }
            catch (Exception)
            {
                // A failed parse leaves Error set and rethrows to the caller.
                this.Parsed = ParsedStatus.Error;
                throw;
            }		
        }

        #endregion



    }//end of internal

}
