/*
 * Builds the GetLinkAdapters request, whose only field is a LinkTypes filter. ToBinaryStream
 * writes the filter with CalrivoSerializeRoot.WriteEnum, and ParseBinaryStream reads it back with
 * ReadEnum and sets Parsed.
 */
namespace Brimeto.Core.Supervisor
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Request]
    internal class GetLinkAdapters_Request : DeviceRequest<GetLinkAdapters_Request>
    {
        /// <summary>
        /// Defaults to LinkTypes.Any when the parameterless constructor is used.
        /// </summary>
        private LinkTypes _filter = LinkTypes.Any;

        /// <summary>
        /// Equal to GetLinkAdapters_Response.Id.
        /// </summary>
        public const byte Id = 0x27;

        public GetLinkAdapters_Request()
        {
        }

        public GetLinkAdapters_Request(LinkTypes filter)
        {
            _filter = filter;
        }

        public LinkTypes Filter
        {
            get { return _filter; }
            set { _filter = value; }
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
            get { return "GetLinkAdapters"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 0xFF; }
        }

        public override TU16 DefaultTimeOut
        {
            // Timeout is 3, matching the response.
            get { return (ushort) 3; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try 
            {
                // The enum's encoding is left to WriteEnum, and ReadEnum must mirror it.
                CalrivoSerializeRoot.WriteEnum<LinkTypes>(_filter, writer);
            }
            catch (Exception) 
            {
                throw;
            }
        }

        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            try 
            {
                // ReadEnum's result is cast back to LinkTypes before it is stored.
                _filter = (LinkTypes) CalrivoSerializeRoot.ReadEnum<LinkTypes>(reader);
                Parsed = ParsedStatus.Complete;
            }
            catch 
            {
                // The filter keeps its old value if ReadEnum throws, and Parsed becomes Failed.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }
}
