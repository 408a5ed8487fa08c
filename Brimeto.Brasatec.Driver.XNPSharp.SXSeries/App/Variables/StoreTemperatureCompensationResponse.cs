namespace App.Variables
{
    /// <summary>
    /// Acknowledgement of StoreTemperatureCompensationCoefficients. It carries no data back.
    /// </summary>
    [global::Brimeto.Types.Response()]
    class StoreTemperatureCompensationResponse : global::Brimeto.Types.Devices.DeviceResponse<StoreTemperatureCompensationResponse>
    {
        #region fields
        /// <summary>
        /// Uses the same id 0x03 as the store request.
        /// </summary>
        public const byte MessageId = 0x03;
        #endregion fields

        #region constructors
        public StoreTemperatureCompensationResponse()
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
                // Uses the same 0x0004 timeout as the request.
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
            try
            {
                // No bytes are read. A successful reply is recognised only by this message
                // arriving.
                this.Parsed = global::Brimeto.Types.ParsedStatus.PARSED_OK;
            }
            catch (global::System.Exception ex)
            {
                // The status is set before the rethrow so the failure stays recorded.
                this.Parsed = global::Brimeto.Types.ParsedStatus.PARSED_ERROR;
                throw;
            }
        }

        #endregion methods
    }
}
