namespace Brimeto.Core.OneWireManagement
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using Brimeto.Types;
	using Brimeto.Types.Devices;

    using TBool = Brimeto.Types.TBool;

    /// <summary>
    /// Request 1 on interface 0x18, which clears the one-wire cache. It has the same Id as
    /// Open_Request, so the Id alone does not tell them apart; the interface does.
    /// </summary>
    [Brimeto.Types.Request]
    internal class ClearOneWireCache_Request : DeviceRequest<ClearOneWireCache_Request>
    {
        /// <summary>
        /// The Id of this specific class
        /// </summary>
		public const byte Id = 1;

        /// <summary>
        /// Constructor
        /// </summary>
		public ClearOneWireCache_Request()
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

		public override string Func_Name { get { return "ClearOneWireCache"; } }

        public override byte Func_InterfaceId { get { return 0x18; } }
        
        /// <summary>
        /// The timeout is 3, one more than the serial port messages use.
        /// </summary>
        public override TU16 DefaultTimeOut { get { return 3; } }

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
                // There are no bytes to read, so parsing always succeeds.
                Parsed = ParsedStatus.Complete;
            }
            catch ( System.Exception )
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
	}
}
