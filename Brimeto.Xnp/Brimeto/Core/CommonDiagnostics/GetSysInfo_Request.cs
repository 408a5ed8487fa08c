namespace Brimeto.Core.CommonDiagnostics
{
    using Brimeto.Core;
    using System.IO;
    using Brimeto.Core.SupervisorDiagnostic;
    using System.ComponentModel;
    using System;
    using Brimeto.Types;
    using Brimeto.Types.Data;
    using Brimeto.Types.Devices;

    /// <summary>
    /// Diagnostic request for system build information; it has no body.
    /// </summary>
    [Request]
    internal class GetSysInfo_Request : DeviceRequest<GetSysInfo_Request>
    {
        // constants
		public const byte Id = 0x03;

        /// <summary>
        /// Empty Constructor
        /// </summary>
        public GetSysInfo_Request() 
        {
        }

        #region Func Properties
        /// <summary>
        /// Property that returns true if this is an internal element (not exposed to users).
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        public override byte Func_Id
        {
            get { return Id; }
        } 

        public override string Func_Name
        {
            get { return "GetSysInfo"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 0x20; }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            // Default timeout for this request; the unit is set by the code that consumes
            // DefaultTimeOut.
            get { return 2; }
        } 
        #endregion

        /// <summary>
        /// Writes the binary stream.
        /// </summary>
        /// <param name="writer"> The writer. </param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Parses the binary stream.
        /// </summary>
        /// <param name="reader"> The reader. </param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            // No fields to read, so parsing consumes nothing and always reports Complete.
            try
            {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
	}
}
