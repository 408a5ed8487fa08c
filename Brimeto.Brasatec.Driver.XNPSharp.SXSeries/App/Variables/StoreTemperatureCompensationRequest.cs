namespace App.Variables
{
    /// <summary>
    /// Request that sends temperature-compensation coefficients to the device, as function 0x03 on
    /// interface 0x04. Its payload is exactly one MixedIntegerValues.
    /// </summary>
    [global::Brimeto.Types.Request()]
    class StoreTemperatureCompensationRequest : global::Brimeto.Types.Devices.DeviceRequest<StoreTemperatureCompensationRequest>
    {
        #region fields
        /// <summary>
        /// This is never null after the default constructor. The other constructor and the setter
        /// store whatever reference they are given, including null.
        /// </summary>
        private global::App.Variables.MixedIntegerValues mCoefficients;
        public const byte MessageId = 0x03;
        #endregion fields

        #region constructors

		/// <summary>
		/// Default constructor where internal fields are initialized to their default values.
		/// </summary>
        public StoreTemperatureCompensationRequest()
            : base()
        {
            mCoefficients = new global::App.Variables.MixedIntegerValues();
        }
		/// <summary>
		/// Constructor for class with matching number of fields.
		/// </summary>
		/// <param name="Coefficients">Coefficients</param>
        public StoreTemperatureCompensationRequest(global::App.Variables.MixedIntegerValues Coefficients)
            : base()
        {
            // The reference is stored as given, so later changes to the argument are seen by this
            // request.
            this.mCoefficients = Coefficients;
        }
        #endregion constructors

        #region properties
		/// <summary>
		/// Get or set the Coefficients content.
		/// </summary>
        public global::App.Variables.MixedIntegerValues Coefficients
        {
            get
            {
                return this.mCoefficients;
            }
            set
            {
                this.mCoefficients = value;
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
                return 0x03;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "StoreTemperatureCompensationCoefficients";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 0x04;
            }
        }

        public override global::Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                // The timeout is 0x0004, where the start and stop messages use zero.
                return 0x0004;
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
                // Throws if the coefficients were set to null. The bytes written are whatever
                // MixedIntegerValues produces.
                this.mCoefficients.ToBinaryStream(writer);
            }
            catch (global::System.Exception ex)
            {
                // The exception is rethrown unchanged. Encoding sets no parse status.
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
		// The field is replaced by the unpacked value rather than filled in place. Count is not
		// used to limit how many bytes are read.
		global::Brimeto.Types.Globals.UnPack<global::App.Variables.MixedIntegerValues>(reader, out this.mCoefficients);
                // This is reached only if UnPack returns without throwing.
                this.Parsed = global::Brimeto.Types.ParsedStatus.PARSED_OK;
            }
            catch (global::System.Exception ex)
            {
                // The field may already have been overwritten when the error status is set.
                this.Parsed = global::Brimeto.Types.ParsedStatus.PARSED_ERROR;
                throw;
            }
        }

        #endregion methods
    }
}
