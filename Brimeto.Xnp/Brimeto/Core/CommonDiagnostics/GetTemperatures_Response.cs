/*
 * Carries the reply to a GetTemperatures request as an array of Temperature records, and converts
 * it to and from a binary stream. It reports the same function id 0x01, interface id 0x20, name
 * and default timeout as GetTemperatures_Request. That request has an empty body, so only this
 * reply carries data.
 */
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

    [Response]
    internal class GetTemperatures_Response : DeviceResponse<GetTemperatures_Response>
    {
        private TArray<Temperature> _Temperatures;
        // constants
		public const byte Id = 0x01;

        /// <summary>
        /// Empty Constructor
        /// </summary>
        public GetTemperatures_Response() 
        {
            // A fresh TArray means a reply built with the empty constructor still has an array to
            // serialize, instead of a null field.
            this._Temperatures = new TArray<Temperature>();
        }

        /// <summary>
        ///  Value Constructor
        /// </summary>
        public GetTemperatures_Response(TArray<Temperature> temperatures)
        {
            this._Temperatures = temperatures;
        }
		
		/// <summary>
        /// Temperatures
        /// </summary>
        public Temperature[] Temperatures
        {
            // The property exposes Temperature[] over a TArray<Temperature> field, so get and set
            // go through the conversions between those types.
            get { return _Temperatures; }
            set { _Temperatures = value; }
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
            get { return "GetTemperatures"; }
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
                // The array is the only content written, which matches the single unpack in
                // ParseBinaryStream.
                this._Temperatures.ToBinaryStream(writer);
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
                // The whole body is one array, so parsing is a single unpack. Parsed becomes
                // Complete only if that unpack returns, and an exception sets it to Failed and is
                // rethrown.
                Globals.UnPack<TArray<Temperature>>(reader, out _Temperatures);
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
