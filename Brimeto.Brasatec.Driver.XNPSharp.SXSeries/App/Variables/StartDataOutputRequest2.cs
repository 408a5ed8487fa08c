namespace App.Variables
{
    /// <summary>
    /// Request with id 0x02 on interface 0x04. It has no payload, so encoding writes nothing and
    /// decoding reads nothing.
    /// </summary>
    [global::Brimeto.Types.Request()]
    class StartDataOutputRequest2 : global::Brimeto.Types.Devices.DeviceRequest<StartDataOutputRequest2>
    {
        #region fields
        public const byte MessageId = 0x02;
        #endregion fields

        #region constructors
        public StartDataOutputRequest2()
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
                // This must match Func_Id, because both values identify the same message.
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
                // A timeout of zero is handed unchanged to the base class.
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
            // Nothing is consumed from the reader. The count argument is not checked against zero.
            try
            {
                this.Parsed = global::Brimeto.Types.ParsedStatus.PARSED_OK;
            }
            catch (global::System.Exception ex)
            {
                // The error status is set before the rethrow so the object never stays marked as
                // parsed after a failure.
                this.Parsed = global::Brimeto.Types.ParsedStatus.PARSED_ERROR;
                throw;
            }
        }

        #endregion methods
    }
}
