namespace App.Variables
{
    /// <summary>
    /// Request that asks the device for its stored temperature-compensation coefficients. It sends
    /// no payload. The coefficients come back in GetTemperatureCompensationResponse.
    /// </summary>
    [global::Brimeto.Types.Request()]
    class GetTemperatureCompensationRequest : global::Brimeto.Types.Devices.DeviceRequest<GetTemperatureCompensationRequest>
    {
        #region fields
        /// <summary>
        /// Function 0x04 on interface 0x04.
        /// </summary>
        public const byte MessageId = 0x04;
        #endregion fields

        #region constructors
        public GetTemperatureCompensationRequest()
            : base()
        {
        }
        #endregion constructors

        #region properties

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
                // Uses the same 0x0004 timeout as the store request.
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
        }

		/// <summary>
		/// Decode an instance of this class from the specified binary stream.
		/// </summary>
		/// <param name="reader">the destination to decode from</param>
		/// <param name="count">The size of the parameter decoded from the binary stream</param>
        public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
        {
            // Nothing is read, so this always succeeds.
            try
            {
                this.Parsed = global::Brimeto.Types.ParsedStatus.PARSED_OK;
            }
            catch (global::System.Exception ex)
            {
                // Marks the parse as failed before passing the exception on.
                this.Parsed = global::Brimeto.Types.ParsedStatus.PARSED_ERROR;
                throw;
            }
        }

        #endregion methods
    }
}
