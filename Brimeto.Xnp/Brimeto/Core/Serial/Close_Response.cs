namespace Brimeto.Core.Serial
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using Brimeto.Types;
	using Brimeto.Types.Devices;

    /// <summary>
    /// Response 2 on interface 0x17 with no payload; receiving it is the only result of a close.
    /// </summary>
    [Brimeto.Types.Response]
    internal class Close_Response : DeviceResponse<Close_Response>
    {
        /// <summary>
        /// The Id of this specific class
        /// </summary>
		public const byte Id = 2;

        /// <summary>
        /// Constructor
        /// </summary>
		public Close_Response()
		{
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
        
        public override TU16 DefaultTimeOut { get { return 2; } }

        /// <summary>
        /// Serialize this instance into a binary stream
        /// </summary>
        public override void ToBinaryStream( BinaryWriter writer )
        {
        }

        /// <summary>
        /// Parse this instance from a binary stream
        /// </summary>
        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            try
            {
                // There are no bytes to read, so parsing always succeeds and leaves the reader
                // untouched.
                Parsed = ParsedStatus.Complete;
            }
            catch ( System.Exception )
            {
                // This branch stays only to match the shape of the other parsers.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
	}

}
