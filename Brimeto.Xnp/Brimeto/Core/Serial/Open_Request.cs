/*
 * Builds the serial Open request, Id 1 on interface 0x17, carrying a TU8 port followed by a TU16
 * maximum data size. Open_Response has no payload, so this request holds every field of the
 * exchange. Both fields are written by ToBinaryStream and read back by ParseBinaryStream in the
 * same order.
 */
namespace Brimeto.Core.Serial
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using Brimeto.Types;
	using Brimeto.Types.Devices;

    [Brimeto.Types.Request]
    internal class Open_Request : DeviceRequest<Open_Request>
    {
        private TU8 port;
        private TU16 maxDataSize;

        /// <summary>
        /// The Id of this specific class
        /// </summary>
		public const byte Id = 1;

        /// <summary>
        /// Constructor
        /// </summary>
		public Open_Request()
		{
			// Both fields start as default values, so a request built with the parameterless
			// constructor can be serialized at once.
			port = new TU8();
			maxDataSize = new TU16();
		}

        /// <summary>
        /// Initializing Constructor
        /// </summary>
        public Open_Request( TU8 port, TU16 maxDataSize )
        {
            // Port and maximum size are stored without checks, so any value of each type is sent
            // unchanged.
            this.port = port;
            this.maxDataSize = maxDataSize;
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

        public TU16 MaxDataSize
        {
            get
            {
                return maxDataSize;
            }
            set
            {
                maxDataSize = value;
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

		public override string Func_Name { get { return "Open"; } }

        public override byte Func_InterfaceId { get { return 0x17; } }
        
        /// <summary>
        /// Same DefaultTimeOut as Open_Response and both Close messages; ClearOneWireCache uses 3.
        /// </summary>
        public override TU16 DefaultTimeOut { get { return 2; } }

        /// <summary>
        /// Serialize this instance into a binary stream
        /// </summary>
        public override void ToBinaryStream( BinaryWriter writer )
        {
            try
            {
                // Port is written before the maximum data size, and ParseBinaryStream must read
                // them in that order.
                port.ToBinaryStream( writer );
                maxDataSize.ToBinaryStream( writer );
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
                // Reads port, then maximum data size, and only then marks the request Complete.
                Globals.UnPack( reader, out port );
                Globals.UnPack( reader, out maxDataSize );

                Parsed = ParsedStatus.Complete;
            }
            catch ( System.Exception )
            {
                // Failure marks the request Failed and rethrows, and port may already have been
                // replaced if only the second read failed.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
	}
}
