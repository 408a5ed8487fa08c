namespace App.Variables
{
    /// <summary>
    /// Reply carrying the coefficients read from the device. Its layout is the same as the store
    /// request: one MixedIntegerValues.
    /// </summary>
    [global::Brimeto.Types.Response()]
    class GetTemperatureCompensationResponse : global::Brimeto.Types.Devices.DeviceResponse<GetTemperatureCompensationResponse>
    {
        #region fields
        /// <summary>
        /// The default constructor makes this non-null. The other constructor and the setter may
        /// leave it null.
        /// </summary>
        private global::App.Variables.MixedIntegerValues mCoefficients;
        public const byte MessageId = 0x04;
        #endregion fields

        #region constructors

		/// <summary>
		/// Default constructor where internal fields are initialized to their default values.
		/// </summary>
        public GetTemperatureCompensationResponse()
            : base()
        {
            mCoefficients = new global::App.Variables.MixedIntegerValues();
        }
		/// <summary>
		/// Constructor for class with matching number of fields.
		/// </summary>
		/// <param name="Coefficients">Coefficients</param>
        public GetTemperatureCompensationResponse(global::App.Variables.MixedIntegerValues Coefficients)
            : base()
        {
            // The reference is kept as given, with no copy made.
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
                return 0x04;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "GetTemperatureCompensationCoefficients";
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
                // Throws if Coefficients was set to null.
                this.mCoefficients.ToBinaryStream(writer);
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
		// The field is overwritten with the unpacked value. Count plays no part in how much is
		// read.
		global::Brimeto.Types.Globals.UnPack<global::App.Variables.MixedIntegerValues>(reader, out this.mCoefficients);
                this.Parsed = global::Brimeto.Types.ParsedStatus.PARSED_OK;
            }
            catch (global::System.Exception ex)
            {
                // The coefficients may already have been replaced when this error status is set.
                this.Parsed = global::Brimeto.Types.ParsedStatus.PARSED_ERROR;
                throw;
            }
        }

        #endregion methods
    }
}
