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
    /// Diagnostic request that asks the device to simulate an error for the given capability id.
    /// </summary>
    [Request]
    internal class SimCapabilityError_Request : DeviceRequest<SimCapabilityError_Request>
    {
        private TU16 _CapabilityId;

        /// <summary>
        /// Empty Constructor
        /// </summary>
        public SimCapabilityError_Request() 
        {
            this._CapabilityId = new TU16();
        }

        /// <summary>
        ///  Value Constructor
        /// </summary>
        public SimCapabilityError_Request(TU16 capabilityId)
        {
            this._CapabilityId = capabilityId;
        }

		/// <summary>
        /// CapabilityId
        /// </summary>
        public TU16 CapabilityId
        {
            get { return _CapabilityId; }
            set { _CapabilityId = value; }
        }

		// constants
		public const byte Id = 0x04;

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
            get { return "SimCapabilityError"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 0x20; }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            // Unlike the other diagnostic requests, the default timeout here is 0; what 0 means is
            // decided by the code that consumes DefaultTimeOut.
            get { return 0; }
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
                // The only field on the wire; ParseBinaryStream reads back exactly this one TU16.
                this._CapabilityId.ToBinaryStream(writer);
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
                Globals.UnPack<TU16>(reader, out _CapabilityId);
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
