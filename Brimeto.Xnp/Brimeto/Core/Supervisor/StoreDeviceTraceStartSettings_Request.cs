/*
 * Carries a TU8 device type, a TU32 device serial and a TArray of TraceStoreStartSetting entries
 * as a request body. ToBinaryStream writes them in that order, and ParseBinaryStream unpacks them
 * in the same order with Globals.UnPack before setting Parsed to Complete. A throw during
 * unpacking sets Parsed to Failed and propagates. The settings array is also exposed as a plain
 * array. Id, name, interface id and timeout match StoreDeviceTraceStartSettings_Response.
 */
namespace Brimeto.Core.Supervisor
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using Brimeto.Core.DeviceCommon;

    [Request]
    internal class StoreDeviceTraceStartSettings_Request 
            : DeviceRequest<StoreDeviceTraceStartSettings_Request>
    {
        /// <summary>
        /// The three fields make up the whole payload.
        /// </summary>
        private TU8 _deviceType;
        private TU32 _deviceSerial;
        private TArray<TraceStoreStartSetting> _traceStoreStartSettings;
        /// <summary>
        /// Equal to StoreDeviceTraceStartSettings_Response.Id.
        /// </summary>
        public const byte Id = 0x25;

        /// <summary>
        /// Each field starts as a fresh instance, so a default-built request can be serialized
        /// straight away.
        /// </summary>
        public StoreDeviceTraceStartSettings_Request()
        {
            _deviceType = new TU8();
            _deviceSerial = new TU32();
            _traceStoreStartSettings = new TArray<TraceStoreStartSetting>();
        }

        /// <summary>
        /// Keeps all three references as given; each must be non-null for ToBinaryStream.
        /// </summary>
        public StoreDeviceTraceStartSettings_Request( 
                TU8 deviceType,
                TU32 deviceSerial,
                TArray<TraceStoreStartSetting> traceStoreStartSettings )
        {
            _deviceType = deviceType;
            _deviceSerial = deviceSerial;
            _traceStoreStartSettings = traceStoreStartSettings;
        }

        public TU8 DeviceType 
        {
            get { return _deviceType; }
            set { _deviceType = value; }
        }

        public TU32 DeviceSerial 
        {
            get { return _deviceSerial; }
            set { _deviceSerial = value; }
        }

        /// <summary>
        /// Converts the TArray field to and from a plain array with a cast on each get and set.
        /// </summary>
        public TraceStoreStartSetting[] TraceStoreStartSettings 
        {
            get { return (TraceStoreStartSetting[]) _traceStoreStartSettings; }
            set { _traceStoreStartSettings = (TArray<TraceStoreStartSetting>) value; }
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
            get { return "StoreDeviceTraceStartSettings"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 0xFF; }
        }

        public override TU16 DefaultTimeOut
        {
            // Integer division: 2 * 1000 / 400 yields 5.
            get { return (ushort) (2 * 1000 / 400); }
        }

        public override void ToBinaryStream( BinaryWriter writer )
        {
            try 
            {
                // The order is type, serial, settings, and ParseBinaryStream reads the same order.
                _deviceType.ToBinaryStream( writer );
                _deviceSerial.ToBinaryStream( writer );
                // The array is last, so its own encoding decides how many bytes follow the fixed
                // fields.
                _traceStoreStartSettings.ToBinaryStream( writer );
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
                Globals.UnPack<TU8>( reader, out _deviceType );
                Globals.UnPack<TU32>( reader, out _deviceSerial );
                // Unpacked last, matching its position in ToBinaryStream.
                Globals.UnPack<TArray<TraceStoreStartSetting>>( 
                    reader, out _traceStoreStartSettings );
                // Reached only when all three unpacks succeed.
                Parsed = ParsedStatus.Complete;
            }
            catch 
            {
                // Fields read before the failure keep their new values, and Parsed is set to
                // Failed.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }
}
