/*
 * Holds the reply for GetActiveRadio: a TArray of LinkTypeWrap values exposed through Radios.
 * ToBinaryStream writes the array and ParseBinaryStream replaces it with one unpacked by
 * Globals.UnPack, then sets Parsed to Complete, or to Failed if the unpack throws. The class is
 * marked Obsolete, and its Id, name and timeout match the request.
 */
namespace Brimeto.Core.Supervisor
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Obsolete]
    [Response]
    internal class GetActiveRadio_Response : DeviceResponse<GetActiveRadio_Response>
    {
        /// <summary>
        /// The only serialized field.
        /// </summary>
        private TArray<LinkTypeWrap> _radios;

        public const byte Id = 0x29;

        /// <summary>
        /// Starts with a new TArray so ToBinaryStream has a non-null value to write.
        /// </summary>
        public GetActiveRadio_Response()
        {
            _radios = new TArray<LinkTypeWrap>();
        }

        /// <summary>
        /// Stores the reference given; it must be non-null for ToBinaryStream.
        /// </summary>
        public GetActiveRadio_Response(TArray<LinkTypeWrap> radios)
        {
            _radios = radios;
        }

        /// <summary>
        /// Converts between the TArray field and a plain array on every get and set.
        /// </summary>
        public LinkTypeWrap[] Radios
        {
            get { return (LinkTypeWrap[]) _radios; }
            set { _radios = (TArray<LinkTypeWrap>) value; }
        }

        #region ICalrivoSerialize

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
            get { return "GetActiveRadio"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 0xFF; }
        }

        public override TU16 DefaultTimeOut
        {
            // Same timeout of 2 as the request.
            get { return (ushort) 2; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try 
            {
                _radios.ToBinaryStream(writer);
            }
            catch ( Exception ) 
            {
                throw;
            }
        }

        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            try 
            {
                // Overwrites _radios with the unpacked array.
                Globals.UnPack<TArray<LinkTypeWrap>>(reader, out _radios);
                Parsed = ParsedStatus.Complete;
            }
            catch 
            {
                // Records the failure before rethrowing.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }
}
