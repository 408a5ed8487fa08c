/*
 * Holds the ReadDeviceTraceSettings reply as a TArray of DeviceTraceChannelSettings, exposed
 * through a property of the same name. ToBinaryStream writes the array and ParseBinaryStream
 * unpacks it with Globals.UnPack, then sets Parsed to Complete. If unpacking throws, Parsed
 * becomes Failed and the exception continues to the caller.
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
    internal class ReadDeviceTraceSettings_Response 
            : DeviceResponse<ReadDeviceTraceSettings_Response>
    {
        /// <summary>
        /// The only serialized field.
        /// </summary>
        private TArray<DeviceTraceChannelSettings> _deviceTraceChannelSettings;
        /// <summary>
        /// Returned by Func_Id.
        /// </summary>
        public const byte Id = 0x23;

        public ReadDeviceTraceSettings_Response()
        {
            // A new TArray keeps ToBinaryStream from writing a null field.
            _deviceTraceChannelSettings = new TArray<DeviceTraceChannelSettings>();
        }

        public ReadDeviceTraceSettings_Response( TArray<DeviceTraceChannelSettings> deviceTraceChannelSettings )
        {
            // Stores the given reference directly; it must be non-null.
            _deviceTraceChannelSettings = deviceTraceChannelSettings;
        }

        /// <summary>
        /// The property shares its name with the element type and converts between TArray and a
        /// plain array by casting.
        /// </summary>
        public DeviceTraceChannelSettings[] DeviceTraceChannelSettings 
        {
            get { return (DeviceTraceChannelSettings[]) _deviceTraceChannelSettings; }
            set { _deviceTraceChannelSettings = (TArray<DeviceTraceChannelSettings>) value; }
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
            get { return "ReadDeviceTraceSettings"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 0xFF; }
        }

        public override TU16 DefaultTimeOut
        {
            // 2000 / 400 in integer arithmetic is 5.
            get { return (ushort) (2 * 1000 / 400); }
        }

        public override void ToBinaryStream( BinaryWriter writer )
        {
            try 
            {
                _deviceTraceChannelSettings.ToBinaryStream( writer );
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
                // Replaces the field with the unpacked array.
                Globals.UnPack<TArray<DeviceTraceChannelSettings>>( reader, out _deviceTraceChannelSettings );
                Parsed = ParsedStatus.Complete;
            }
            catch 
            {
                // Parsed records the failure before the rethrow.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }
}
