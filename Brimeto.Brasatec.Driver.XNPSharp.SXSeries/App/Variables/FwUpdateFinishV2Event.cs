using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
    // --------------------------------------------
    // class : FwUpdateFinishV2
    // --------------------------------------------
    [DeviceEvent]
    class FwUpdateFinishV2Event : DeviceEventFromServer<FwUpdateFinishV2Event>
    {
        /// <summary>
        /// This layout is the same as FwUpdateFinishedEvent; only the event id (6) and the name
        /// tell the two apart.
        /// </summary>
        private TBool is_successful;
        // if true, the request was executed without errors
        private TStringA message;
        // an optional message from TSP to display in a user interface
        // only valid if !is_successful
        public const byte EventId = 6; // 0x06;

        #region Constructors
        /// <summary>
        /// A default instance holds false with an empty message.
        /// </summary>
        public FwUpdateFinishV2Event()
        {
            this.is_successful = new TBool();

            this.message = new TStringA();

        }
        public FwUpdateFinishV2Event(TBool is_successful, TStringA message)
        {
            this.is_successful = (TBool)is_successful;

            this.message = (TStringA)message;

        }
        #endregion
        #region Public Properties
        /// <summary>
        /// FinishedFlag reports success of the V2 update; message is only meaningful when it is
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
                // Event id 6 with interface 50 selects this class; id 1 is the first-version
                // finished event.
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
                return "FwUpdateFinishV2";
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
                // Bool first, string second, the same order ParseBinaryStream reads.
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
        /// count is not used; reading stops after the message string.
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
                // Error is recorded before rethrowing, so callers can tell a failed parse from one
                // that never ran.
                this.Parsed = ParsedStatus.Error;
                throw;
            }		
        }

        #endregion



    }//end of internal

}
