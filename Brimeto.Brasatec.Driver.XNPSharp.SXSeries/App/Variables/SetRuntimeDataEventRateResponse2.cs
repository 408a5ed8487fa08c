namespace App.Variables
{
    /// <summary>
    /// Acknowledgement of SetRuntimeDataEventRate on interface 0x13. It has no payload.
    /// </summary>
    [global::Brimeto.Types.Response()]
    class SetRuntimeDataEventRateResponse2 : global::Brimeto.Types.Devices.DeviceResponse<SetRuntimeDataEventRateResponse2>
    {
        #region fields
        /// <summary>
        /// Id 0x01 is shared with the request. The response attribute distinguishes the two.
        /// </summary>
        public const byte MessageId = 0x01;
        #endregion fields

        #region constructors
        public SetRuntimeDataEventRateResponse2()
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
                // Zero, the same as the request.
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
        }

		/// <summary>
		/// Decode an instance of this class from the specified binary stream.
		/// </summary>
		/// <param name="reader">the destination to decode from</param>
		/// <param name="count">The size of the parameter decoded from the binary stream</param>
        public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
        {
            // Reads nothing and always reports success.
            try
            {
                this.Parsed = global::Brimeto.Types.ParsedStatus.PARSED_OK;
            }
            catch (global::System.Exception ex)
            {
                // The status is set before the rethrow so the failure remains recorded.
                this.Parsed = global::Brimeto.Types.ParsedStatus.PARSED_ERROR;
                throw;
            }
        }

        #endregion methods
    }
}
