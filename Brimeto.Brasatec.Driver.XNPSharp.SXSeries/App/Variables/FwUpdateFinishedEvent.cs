using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
    // --------------------------------------------
    // class : FwUpdateFinished
    // --------------------------------------------
    [DeviceEvent]
    class FwUpdateFinishedEvent : DeviceEventFromServer<FwUpdateFinishedEvent>
    {
        /// <summary>
        /// Per the comment below, message only matters when is_successful is false; both fields are
        /// still always written and read.
        /// </summary>
        private TBool is_successful;
        // if true, the request was executed without errors
        private TStringA message;
        // an optional message from TSP to display in a user interface
        // only valid if !is_successful
        public const byte EventId = 1; // 0x01;

        #region Constructors
        /// <summary>
        /// The default constructor yields false with an empty message, which is also what the event
        /// holds before parsing.
        /// </summary>
        public FwUpdateFinishedEvent()
        {
            this.is_successful = new TBool();

            this.message = new TStringA();

        }
        public FwUpdateFinishedEvent(TBool is_successful, TStringA message)
        {
            this.is_successful = (TBool)is_successful;

            this.message = (TStringA)message;

        }
        #endregion
        #region Public Properties
        /// <summary>
        /// FinishedFlag holds whether the update succeeded, not merely whether it finished.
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
                // Event id 1 is the finished event of the first firmware update path;
                // FwUpdateFinishV2Event uses 6 for the same layout.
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
                return "FwUpdateFinished";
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
                // The bool must come before the string; ParseBinaryStream below relies on that
                // order.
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
        /// count is ignored; reading stops after the string, whatever its length.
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
                // On error the status is set before the rethrow, so a caller who catches it can
                // still see Error.
                this.Parsed = ParsedStatus.Error;
                throw;
            }		
        }

        #endregion



    }//end of internal

}
