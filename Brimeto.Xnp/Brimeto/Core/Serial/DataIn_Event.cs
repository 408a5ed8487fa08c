/*
 * Carries a block of data tagged with a port and a sequence number as a ClientEvent with Id 101 on
 * interface 0x17, the same interface id the serial Open and Close messages use. ToBinaryStream
 * writes port, sequence number and data in that order, and ParseBinaryStream reads them back in
 * the same order, so together the two methods fix the wire layout.
 */
namespace Brimeto.Core.Serial
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using Brimeto.Types;
	using Brimeto.Types.Devices;

    [Brimeto.Types.ClientEvent]
    internal class DataIn_Event : DeviceEventFromClient<DataIn_Event>
    {
        private TU8 port;
        private TU16 sequenceNumber;
        private TBlob data;

        /// <summary>
        /// The Id of this specific class
        /// </summary>
		public const byte Id = 101;

        /// <summary>
        /// Constructor
        /// </summary>
		public DataIn_Event()
		{
			// Default values for all three fields let an empty event be serialized without first
			// setting properties.
			port = new TU8();
			sequenceNumber = new TU16();
			data = new TBlob();
		}

        /// <summary>
        /// Initializing Constructor
        /// </summary>
        public DataIn_Event( TU8 port, TU16 sequenceNumber, TBlob data )
        {
            // Stores the arguments as given; nothing checks the data length or the sequence
            // number.
            this.port = port;
            this.sequenceNumber = sequenceNumber;
            this.data = data;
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

        public TU16 SequenceNumber
        {
            get
            {
                return sequenceNumber;
            }
            set
            {
                sequenceNumber = value;
            }
        }

        public TBlob Data
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
            }
		}

		/// <summary>
		/// <see cref="XMLFunctionObject.Func_Id"/>
		/// </summary>
		public override byte Func_Id { get { return Id; } }

		/// <summary>
		/// <see cref="XMLFunctionObject.IsInternal"/>
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		public override string Func_Name { get { return "DataIn"; } }

        /// <summary>
        /// Unlike the serial request and response classes, this event does not override
        /// DefaultTimeOut.
        /// </summary>
        public override byte Func_InterfaceId { get { return 0x17; } }

        /// <summary>
        /// Serialize this instance into a binary stream
        /// </summary>
		public override void ToBinaryStream( BinaryWriter writer )
		{
			try
			{
				port.ToBinaryStream( writer );
				sequenceNumber.ToBinaryStream( writer );
				data.ToBinaryStream( writer );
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
				// Port comes first, then the sequence number, then the data blob, matching the
				// order written by ToBinaryStream.
				Globals.UnPack( reader, out port );
				Globals.UnPack( reader, out sequenceNumber );
				Globals.UnPack( reader, out data );

                Parsed = ParsedStatus.Complete;
            }
            catch ( System.Exception )
            {
                // Parsed is set to Failed before the exception is rethrown, so a caller that
                // catches it can see that parsing did not finish, even though earlier fields may
                // already hold new values.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
	}
}
