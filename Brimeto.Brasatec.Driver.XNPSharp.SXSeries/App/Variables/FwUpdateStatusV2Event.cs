using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
    // --------------------------------------------
    // class : FwUpdateStatusV2
    // --------------------------------------------
    [DeviceEvent]
    class FwUpdateStatusV2Event : DeviceEventFromServer<FwUpdateStatusV2Event>
    {
        /// <summary>
        /// This is FwUpdateStatusEvent with file_name appended at the end, so the first three
        /// fields keep the same layout as the older event.
        /// </summary>
        private TU32 bytes_written;
        // [bytes] progress info. Number of bytes currently
        private TU32 bytes_total;
        // [bytes] progress info. Total size of succeeding binary file. Might be
        // unknown (= 0) depending on the type of transfer and the version of TSP.
        private TU8 update_phase;
        // update phase that this event reports about
        private TStringA file_name;
        // current file being sent to machine
        public const byte EventId = 39; // 0x27;

        #region Constructors
        /// <summary>
        /// file_name starts as an empty string, so a default event still serializes a valid
        /// trailing string.
        /// </summary>
        public FwUpdateStatusV2Event()
        {
            this.bytes_written = new TU32();

            this.bytes_total = new TU32();

            this.update_phase = new TU8();

            this.file_name = new TStringA();

        }
        /// <summary>
        /// bytes_received lands in bytes_written, exposed as Progress.
        /// </summary>
        public FwUpdateStatusV2Event(TU32 bytes_received, TU32 bytes_total, TU8 update_phase, TStringA file_name)
        {
            this.bytes_written = (TU32)bytes_received;

            this.bytes_total = (TU32)bytes_total;

            this.update_phase = (TU8)update_phase;

            this.file_name = (TStringA)file_name;

        }
        #endregion
        #region Public Properties
        public TU32 Progress
        {
            get
            {
                return this.bytes_written;
            }
            set
            {
                this.bytes_written = value;
            }
        }
        public TU32 Total
        {
            get
            {
                return this.bytes_total;
            }
            set
            {
                this.bytes_total = value;
            }
        }
        public TU8 State
        {
            get
            {
                return this.update_phase;
            }
            set
            {
                this.update_phase = value;
            }
        }
        /// <summary>
        /// Message returns file_name, the file being sent, not a status text.
        /// </summary>
        public TStringA Message
        {
            get
            {
                return this.file_name;
            }
            set
            {
                this.file_name = value;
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
                // The V2 name and event id 39 differ from the older status event's id 2; both may
                // arrive for the same update.
                return "FwUpdateStatusV2";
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
        /// This class defines no ParseBinaryStream of its own; only the write side is shown for it.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                bytes_written.ToBinaryStream(writer);
                // Send serialization

                bytes_total.ToBinaryStream(writer);
                // Send serialization

                update_phase.ToBinaryStream(writer);
                // Send serialization

                file_name.ToBinaryStream(writer);
                // Send serialization
                // sending a body



            }
            catch (Exception)
            {
                throw;
            }		
        }

        #endregion



    }//end of internal

}
