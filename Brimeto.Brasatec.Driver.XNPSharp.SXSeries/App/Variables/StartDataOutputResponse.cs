namespace App.Variables
{
    /// <summary>
    /// Response to the StartDataOutput function on interface 0x04. It has no payload, so both
    /// encoding and decoding touch no bytes.
    /// </summary>
    [global::Brimeto.Types.Response()]
    class StartDataOutputResponse : global::Brimeto.Types.Devices.DeviceResponse<StartDataOutputResponse>
    {
        #region fields
        /// <summary>
        /// Shares the value 0x01 with other messages in this set. A message is told apart by this
        /// id together with its interface id, not by the id alone.
        /// </summary>
        public const byte MessageId = 0x01;
        #endregion fields

        #region constructors
        public StartDataOutputResponse()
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
                return "StartDataOutput";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 0x04;
            }
        }

        /// <summary>
        /// A timeout of zero is passed as is to the base class. What zero means there is decided by
        /// the base class.
        /// </summary>
        public override global::Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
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
            // The reader is never read and count is ignored. Parsing always succeeds and leaves
            // the stream position where it was.
            try
            {
                this.Parsed = global::Brimeto.Types.ParsedStatus.PARSED_OK;
            }
            catch (global::System.Exception ex)
            {
                // The status is marked as an error before rethrowing, so callers that catch the
                // exception still see that the parse failed.
                this.Parsed = global::Brimeto.Types.ParsedStatus.PARSED_ERROR;
                throw;
            }
        }

        #endregion methods
    }
}
