namespace Brimeto.Core.Serial
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using Brimeto.Types;
	using Brimeto.Types.Devices;

    /// <summary>
    /// Request 2 on interface 0x17, which closes the port it names. Close_Response shares Id 2 and
    /// the same interface.
    /// </summary>
    [Brimeto.Types.Request]
    internal class Close_Request : DeviceRequest<Close_Request>
    {
        private TU8 port;

        /// <summary>
        /// The Id of this specific class
        /// </summary>
		public const byte Id = 2;

        /// <summary>
        /// Constructor
        /// </summary>
		public Close_Request()
		{
			port = new TU8();
		}

        /// <summary>
        /// Initializing Constructor
        /// </summary>
        public Close_Request( TU8 port )
        {
            this.port = port;
        }

        public TU8 Port
        {
            get
            {
                return port;
            }
            set
            {
                port = value;
            }
		}

		/// <summary>
		/// <see cref="XMLFunctionObject.IsInternal"/>
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		/// <summary>
		/// <see cref="XMLFunctionObject.Func_Id"/>
		/// </summary>
		public override byte Func_Id { get { return Id; } }

		public override string Func_Name { get { return "Close"; } }

        public override byte Func_InterfaceId { get { return 0x17; } }
        
        /// <summary>
        /// Shares the timeout value of 2 with the Open messages.
        /// </summary>
        public override TU16 DefaultTimeOut { get { return 2; } }

        /// <summary>
        /// Serialize this instance into a binary stream
        /// </summary>
        public override void ToBinaryStream( BinaryWriter writer )
        {
            try
            {
                // The port number is the only field on the wire.
                port.ToBinaryStream( writer );
            }
            catch ( System.Exception )
            {
                throw;
            }
        }

        /// <summary>
        /// Parse this instance from a binary stream
        /// </summary>
        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            try
            {
                Globals.UnPack( reader, out port );

                Parsed = ParsedStatus.Complete;
            }
            catch ( System.Exception )
            {
                // The failure is marked before rethrowing, so a half-read request is never
                // reported as complete.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
	}
}
