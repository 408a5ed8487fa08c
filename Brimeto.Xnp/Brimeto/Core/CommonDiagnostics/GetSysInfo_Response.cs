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
    /// Reply to GetSysInfo carrying a single 32-bit build number.
    /// </summary>
    [Response]
    internal class GetSysInfo_Response : DeviceResponse<GetSysInfo_Response>
    {
        private TU32 _ProductOsBuild;
        // constants
		public const byte Id = 0x03;

        /// <summary>
        /// Empty Constructor
        /// </summary>
        public GetSysInfo_Response() 
        {
            this._ProductOsBuild = new TU32();
        }

        /// <summary>
        ///  Value Constructor
        /// </summary>
        public GetSysInfo_Response(TU32 productOsBuild)
        {
            this._ProductOsBuild = productOsBuild;
        }
		
		/// <summary>
        /// ProductOsBuild
        /// </summary>
        public TU32 ProductOsBuild
        {
            get { return _ProductOsBuild; }
            set { _ProductOsBuild = value; }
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
            // Same interface id as the request; the pair is matched on interface id plus function
            // id.
            get { return 0x20; }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get { return 2; }
        } 
        #endregion

        /// <summary>
        /// Writes the binary stream.
        /// </summary>
        /// <param name="writer"> The writer. </param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The body is only the build number, so the reader must read exactly one TU32.
                this._ProductOsBuild.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Parses the binary stream.
        /// </summary>
        /// <param name="reader"> The reader. </param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // On failure Parsed is set to Failed and the exception still propagates to the
                // caller.
                Globals.UnPack<TU32>(reader, out _ProductOsBuild);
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
