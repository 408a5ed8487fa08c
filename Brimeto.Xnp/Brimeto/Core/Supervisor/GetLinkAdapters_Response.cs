/*
 * Holds the GetLinkAdapters reply as a TArray of LinkTypeInstance values, exposed as Adapters.
 * ToBinaryStream writes the array and ParseBinaryStream replaces it with one unpacked through
 * Globals.UnPack, then sets Parsed. A failed unpack sets Parsed to Failed and rethrows. Id, name,
 * interface id and timeout equal the request's.
 */
namespace Brimeto.Core.Supervisor
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Response]
    internal class GetLinkAdapters_Response 
            : DeviceResponse<GetLinkAdapters_Response>
    {
        /// <summary>
        /// The only field written or read.
        /// </summary>
        private TArray<LinkTypeInstance> _adapters;

        public const byte Id = 0x27;

        public GetLinkAdapters_Response()
        {
            // Gives ToBinaryStream a non-null array when nothing was assigned.
            _adapters = new TArray<LinkTypeInstance>();
        }

        public GetLinkAdapters_Response( TArray<LinkTypeInstance> adapters )
        {
            // Takes the caller's reference as is; a null here would fail in ToBinaryStream.
            _adapters = adapters;
        }

        /// <summary>
        /// Casts to and from a plain array on each access.
        /// </summary>
        public LinkTypeInstance[] Adapters 
        {
            get { return (LinkTypeInstance[]) _adapters; }
            set { _adapters = (TArray<LinkTypeInstance>) value; }
        }

        #region ICalrivoSerialize

        [DefaultValue( false )]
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
            get { return "GetLinkAdapters"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 0xFF; }
        }

        public override TU16 DefaultTimeOut
        {
            // 3, the same as GetLinkAdapters_Request.
            get { return (ushort) 3; }
        }

        public override void ToBinaryStream( BinaryWriter writer )
        {
            try 
            {
                _adapters.ToBinaryStream( writer );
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
                // The unpacked array replaces the field entirely.
                Globals.UnPack<TArray<LinkTypeInstance>>(reader, out _adapters);
                Parsed = ParsedStatus.Complete;
            }
            catch 
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }
}
