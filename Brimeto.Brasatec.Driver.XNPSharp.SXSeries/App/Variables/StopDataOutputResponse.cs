namespace App.Variables
{
    /// <summary>
    /// Response to StopDataOutput on interface 0x04. It has an empty payload in both directions.
    /// </summary>
    [global::Brimeto.Types.Response()]
    class StopDataOutputResponse : global::Brimeto.Types.Devices.DeviceResponse<StopDataOutputResponse>
    {
        #region fields
        /// <summary>
        /// Has the same id 0x02 as the matching request. The request and response attributes keep
        /// the two apart.
        /// </summary>
        public const byte MessageId = 0x02;
        #endregion fields

        #region constructors
        public StopDataOutputResponse()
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
                return 0x02;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "StopDataOutput";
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
                // Zero timeout, the same as the request it answers.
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
            // No bytes are read and count is ignored, so this always reports PARSED_OK.
            try
            {
                this.Parsed = global::Brimeto.Types.ParsedStatus.PARSED_OK;
            }
            catch (global::System.Exception ex)
            {
                // The status is set to error before rethrowing, so a failed parse is visible on
                // the object.
                this.Parsed = global::Brimeto.Types.ParsedStatus.PARSED_ERROR;
                throw;
            }
        }

        #endregion methods
    }
}
