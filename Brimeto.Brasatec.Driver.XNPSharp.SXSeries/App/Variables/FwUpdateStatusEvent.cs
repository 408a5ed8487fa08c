using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
    // --------------------------------------------
    // class : FwUpdateStatus
    // --------------------------------------------
    [DeviceEvent]
    class FwUpdateStatusEvent : DeviceEventFromServer<FwUpdateStatusEvent>
    {
        /// <summary>
        /// bytes_written is the first field on the wire, then bytes_total, then update_phase;
        /// ParseBinaryStream depends on this order.
        /// </summary>
        private TU32 bytes_written;
        // [bytes] progress info. Number of bytes currently
        private TU32 bytes_total;
        // [bytes] progress info. Total size of succeeding binary file. Might be
        // unknown (= 0) depending on the type of transfer and the version of TSP.
        private TU8 update_phase;
        // update phase that this event reports about
        public const byte EventId = 2; // 0x02;

        #region Constructors
        /// <summary>
        /// The default constructor zeroes all three fields, which the comment above treats as
        /// unknown total and phase 0.
        /// </summary>
        public FwUpdateStatusEvent()
        {
            this.bytes_written = new TU32();

            this.bytes_total = new TU32();

            this.update_phase = new TU8();

        }
        /// <summary>
        /// The first argument is named bytes_received, but it is stored in bytes_written and
        /// exposed as Progress.
        /// </summary>
        public FwUpdateStatusEvent(TU32 bytes_received, TU32 bytes_total, TU8 update_phase)
        {
            this.bytes_written = (TU32)bytes_received;

            this.bytes_total = (TU32)bytes_total;

            this.update_phase = (TU8)update_phase;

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
        /// <summary>
        /// State carries update_phase, one byte per event; the values are not defined in this file.
        /// </summary>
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
                return "FwUpdateStatus";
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
                // The two 32-bit counts come before the one-byte phase; a reader expects 4, 4,
                // then 1 bytes, assuming the fixed widths of TU32 and TU8.
                bytes_written.ToBinaryStream(writer);
                // Send serialization

                bytes_total.ToBinaryStream(writer);
                // Send serialization

                update_phase.ToBinaryStream(writer);
                // Send serialization
                // sending a body



            }
            catch (Exception)
            {
                throw;
            }		
        }
        /// <summary>
        /// The three fields are read in write order; count is not checked against the 9 bytes
        /// consumed.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out bytes_written);
                // Receive deserialization - define variable first

                Globals.UnPack(reader, out bytes_total);
                // Receive deserialization - define variable first

                Globals.UnPack(reader, out update_phase);
                // Receive deserialization - define variable first
                // message is completely processed
                this.Parsed = ParsedStatus.Parsed;

            }
            catch (Exception)
            {
                // On failure, earlier fields may already hold new values while the status is
                // Error.
                this.Parsed = ParsedStatus.Error;
                throw;
            }		
        }

        #endregion



    }//end of internal

}
