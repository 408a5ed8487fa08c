using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
    // --------------------------------------------
    // class : EvRunJtagStatus
    // --------------------------------------------
    [DeviceEvent]
    class RunJtagStatusEvent : DeviceEventFromServer<RunJtagStatusEvent>
    {
        /// <summary>
        /// is_open is written before num_jtag_devices; ParseBinaryStream reads them in the same
        /// order, and the two methods have to be changed together.
        /// </summary>
        private TBool is_open;
        // if true, the chain of devices on the JTAG bus is currently open (in
        // case of Abort or fatal error of XNP or TSP)
        private TU8 num_jtag_devices;
        // Number of devices found in the jtag chain.
        public const byte EventId = 35; // 0x23;

        #region Constructors
        /// <summary>
        /// Both fields get instances here so that an event built by the default constructor
        /// serializes as false and zero devices.
        /// </summary>
        public RunJtagStatusEvent()
        {
            this.is_open = new TBool();

            this.num_jtag_devices = new TU8(0);

        }
        public RunJtagStatusEvent(TBool is_open, TU8 num_devs)
        {
            this.is_open = (TBool)is_open;

            this.num_jtag_devices = (TU8)num_devs;

        }
        #endregion
        #region Public Properties
        public TBool StatusFlag
        {
            get
            {
                return this.is_open;
            }
            set
            {
                this.is_open = value;
            }
        }
        /// <summary>
        /// StatusValue is the device count from the chain, held in one byte, so it ranges from 0 to
        /// 255.
        /// </summary>
        public TU8 StatusValue
        {
            get
            {
                return this.num_jtag_devices;
            }
            set
            {
                this.num_jtag_devices = value;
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
                // The name carries an "Ev" prefix that the class name and the other events lack;
                // it is returned as it stands.
                return "EvRunJtagStatus";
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
                // A bool followed by a single byte is the whole body of this event.
                is_open.ToBinaryStream(writer);
                // Send serialization

                num_jtag_devices.ToBinaryStream(writer);
                // Send serialization
                // sending a body



            }
            catch (Exception)
            {
                throw;
            }		
            }
        /// <summary>
        /// The count argument is not used; the fields are read by their own types, so any extra
        /// bytes after the two fields stay unread.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out is_open);
                // Receive deserialization - define variable first

                Globals.UnPack(reader, out num_jtag_devices);
                // Receive deserialization - define variable first
                // message is completely processed
                this.Parsed = ParsedStatus.Parsed;

            }
            catch (Exception)
            {
                // A failed read marks the event as Error before rethrowing; fields read before the
                // failure keep their new values.
                this.Parsed = ParsedStatus.Error;
                throw;
            }		
        }

        #endregion



    }//end of internal

}
