using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
    // --------------------------------------------
    // class : RunJtagFinished
    // --------------------------------------------
    [DeviceEvent]
    class RunJtagFinishedEvent : DeviceEventFromServer<RunJtagFinishedEvent>
    {
        /// <summary>
        /// The field order here is the order ToBinaryStream writes them in, which is is_successful,
        /// then tsp_error_code, then message; a receiver must read them in that same sequence.
        /// </summary>
        private TBool is_successful;
        // if true, the request was executed without errors
        private TU32 tsp_error_code;
        // TSP error code that occured during the processing of the request
        private TStringA message;
        // an optional message from TSP to display in a user interface
        // only valid if tsp_error_code !=0
        public const byte EventId = 34; // 0x22;

        #region Constructors
        /// <summary>
        /// The default constructor gives every field an instance so that ToBinaryStream can write
        /// an empty event without a null check; the error code starts at zero.
        /// </summary>
        public RunJtagFinishedEvent()
        {
            this.is_successful = new TBool();

            this.tsp_error_code = new TU32(0);

            this.message = new TStringA();

        }
        /// <summary>
        /// The arguments are stored as given, so a null argument would fail only later, when
        /// ToBinaryStream calls into that field.
        /// </summary>
        public RunJtagFinishedEvent(TBool is_successful, TU32 tsp_error_code, TStringA message)
        {
            this.is_successful = (TBool)is_successful;

            this.tsp_error_code = (TU32)tsp_error_code;

            this.message = (TStringA)message;

        }
        #endregion
        #region Public Properties
        /// <summary>
        /// StatusFlag, StatusCode and StatusText expose is_successful, tsp_error_code and message
        /// under different names; the names do not match the fields.
        /// </summary>
        public TBool StatusFlag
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
        public TU32 StatusCode
        {
            get
            {
                return this.tsp_error_code;
            }
            set
            {
                this.tsp_error_code = value;
            }
        }
        public TStringA StatusText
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
                // Event id 34 and interface 50 together pick this event on the wire; no other
                // event in this interface here uses 34.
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
                return "RunJtagFinished";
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
        /// <summary>
        /// This class defines no ParseBinaryStream of its own, unlike RunJtagStatusEvent; only the
        /// write side is shown for this event.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The order is bool, then 32-bit code, then string; swapping any two lines changes
                // the bytes on the wire.
                is_successful.ToBinaryStream(writer);
                // Send serialization

                tsp_error_code.ToBinaryStream(writer);
                // Send serialization

                message.ToBinaryStream(writer);
                // Send serialization
                // sending a body



            }
            catch (Exception)
            {
                // The exception is rethrown unchanged, so the caller may be left with a partly
                // written stream.
                throw;
            }		
        }

        #endregion



    }//end of internal

}
