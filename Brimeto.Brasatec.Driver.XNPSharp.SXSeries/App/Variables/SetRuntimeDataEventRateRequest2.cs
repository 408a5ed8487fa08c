namespace App.Variables
{
    /// <summary>
    /// Request that sets the rate of RuntimeDataEvent, as function 0x01 on interface 0x13. Its
    /// payload is a single TU16.
    /// </summary>
    [global::Brimeto.Types.Request()]
    class SetRuntimeDataEventRateRequest2 : global::Brimeto.Types.Devices.DeviceRequest<SetRuntimeDataEventRateRequest2>
    {
        #region fields
        /// <summary>
        /// This is non-null after the default constructor, but the setter and the other constructor
        /// accept null.
        /// </summary>
        private global::Brimeto.Types.TU16 mRate;
        public const byte MessageId = 0x01;
        #endregion fields

        #region constructors

		/// <summary>
		/// Default constructor where internal fields are initialized to their default values.
		/// </summary>
        public SetRuntimeDataEventRateRequest2()
            : base()
        {
            // The default rate is a default TU16.
            mRate = new global::Brimeto.Types.TU16();
        }
		/// <summary>
		/// Constructor for class with matching number of fields.
		/// </summary>
		/// <param name="Rate">Rate</param>
        public SetRuntimeDataEventRateRequest2(global::Brimeto.Types.TU16 Rate)
            : base()
        {
            // The reference is stored as given.
            this.mRate = Rate;
        }
        #endregion constructors

        #region properties
		/// <summary>
		/// Get or set the Rate content.
		/// </summary>
        public global::Brimeto.Types.TU16 Rate
        {
            get
            {
                return this.mRate;
            }
            set
            {
                this.mRate = value;
            }
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return 0x01;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "SetRuntimeDataEventRate";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 0x13;
            }
        }

        public override global::Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                // Zero timeout, which the base class interprets.
                return 0x0000;
            }
        }
        #endregion properties

        #region methods
		/// <summary>
		/// Encode an instance of this class to binary stream.
		/// </summary>
		/// <param name="writer">the destination to encode to</param>
        public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
        {
            try
            {
                // The rate is the whole payload. Encoding throws if Rate is null.
                this.mRate.ToBinaryStream(writer);
            }
            catch (global::System.Exception ex)
            {
                throw;
            }
        }

		/// <summary>
		/// Decode an instance of this class from the specified binary stream.
		/// </summary>
		/// <param name="reader">the destination to decode from</param>
		/// <param name="count">The size of the parameter decoded from the binary stream</param>
        public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
        {
            try
            {
		// Reads one TU16 and ignores count.
		global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TU16>(reader, out this.mRate);
                this.Parsed = global::Brimeto.Types.ParsedStatus.PARSED_OK;
            }
            catch (global::System.Exception ex)
            {
                // Marks the failure before rethrowing.
                this.Parsed = global::Brimeto.Types.ParsedStatus.PARSED_ERROR;
                throw;
            }
        }

        #endregion methods
    }
}
