/*
 * Holds a TArray of TraceBitInformation entries as the reply body for
 * DeviceTraceMaskBitInformation. The whole array is the only field: ToBinaryStream writes it and
 * ParseBinaryStream unpacks it with Globals.UnPack, then sets Parsed. BitDescriptionList exposes
 * the same data as a plain array through casts. Id, name, interface id and timeout match the
 * request class.
 */
namespace Brimeto.Core.Supervisor
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using Brimeto.Core.DeviceCommon;

    [Response]
    internal class DeviceTraceMaskBitInformation_Response 
            : DeviceResponse<DeviceTraceMaskBitInformation_Response>
    {
        /// <summary>
        /// The only serialized field; its own ToBinaryStream determines the wire layout of the
        /// list.
        /// </summary>
        private TArray<TraceBitInformation> _bitDescriptionList;
        public const byte Id = 0x24;

        /// <summary>
        /// A new TArray gives ToBinaryStream a non-null list when nothing has been assigned.
        /// </summary>
        public DeviceTraceMaskBitInformation_Response()
        {
            _bitDescriptionList = new TArray<TraceBitInformation>();
        }

        public DeviceTraceMaskBitInformation_Response( 
            TArray<TraceBitInformation> bitDescriptionList )
        {
            _bitDescriptionList = bitDescriptionList;
        }

        /// <summary>
        /// Each get and set converts between TArray and a plain array through a cast.
        /// </summary>
        public TraceBitInformation[] BitDescriptionList 
        {
            get { return (TraceBitInformation[]) _bitDescriptionList; }
            set { _bitDescriptionList = (TArray<TraceBitInformation>) value; }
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
            get { return "DeviceTraceMaskBitInformation"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 0xFF; }
        }

        public override TU16 DefaultTimeOut
        {
            // Integer division makes this 5.
            get { return (ushort) (2 * 1000 / 400); }
        }

        public override void ToBinaryStream( BinaryWriter writer )
        {
            try 
            {
                _bitDescriptionList.ToBinaryStream( writer );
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
                // Replaces the whole field with the unpacked array.
                Globals.UnPack<TArray<TraceBitInformation>>( reader, out _bitDescriptionList );
                Parsed = ParsedStatus.Complete;
            }
            catch 
            {
                // Parsed is set to Failed and the exception is rethrown.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }
}
