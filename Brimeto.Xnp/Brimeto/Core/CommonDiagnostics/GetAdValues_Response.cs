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
    /// Reply to GetAdValues holding one AdConverter entry per converter.
    /// </summary>
    [Response]
    internal class GetAdValues_Response : DeviceResponse<GetAdValues_Response>
    {
        private TArray<AdConverter> _AdConverters;
        // constants
		public const byte Id = 0x02;

        /// <summary>
        /// Empty Constructor
        /// </summary>
        public GetAdValues_Response() 
        {
            this._AdConverters = new TArray<AdConverter>();
        }

        /// <summary>
        ///  Value Constructor
        /// </summary>
        public GetAdValues_Response(TArray<AdConverter> adConverters)
        {
            this._AdConverters = adConverters;
        }
		
		/// <summary>
        /// AdConverters
        /// </summary>
        public AdConverter[] AdConverters
        {
            // Converts between the stored TArray and a plain array in both directions.
            get { return _AdConverters; }
            set { _AdConverters = value; }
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
            get { return "GetAdValues"; }
        }

        public override byte Func_InterfaceId
        {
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
                // Each AdConverter element writes its id, name and channel data in turn through
                // the array's own serialization.
                this._AdConverters.ToBinaryStream(writer);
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
                Globals.UnPack<TArray<AdConverter>>(reader, out _AdConverters);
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
