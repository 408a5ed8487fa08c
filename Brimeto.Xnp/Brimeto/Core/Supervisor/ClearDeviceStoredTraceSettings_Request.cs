/*
 * Carries a TU8 device type and a TU32 device serial as a request body. ToBinaryStream writes the
 * two fields and ParseBinaryStream reads them back in the same order, setting Parsed to Complete
 * or Failed. Its Id, name, interface id and timeout equal those of
 * ClearDeviceStoredTraceSettings_Response.
 */
namespace Brimeto.Core.Supervisor
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Request]
    internal class ClearDeviceStoredTraceSettings_Request 
            : DeviceRequest<ClearDeviceStoredTraceSettings_Request>
    {
        private TU8 _deviceType;
        private TU32 _deviceSerial;
        /// <summary>
        /// Equal to ClearDeviceStoredTraceSettings_Response.Id and returned by Func_Id.
        /// </summary>
        public const byte Id = 0x26;

        /// <summary>
        /// Fresh field instances give ToBinaryStream non-null values to write when the caller sets
        /// nothing.
        /// </summary>
        public ClearDeviceStoredTraceSettings_Request()
        {
            _deviceType = new TU8();
            _deviceSerial = new TU32();
        }

        /// <summary>
        /// Stores the given references as they are, so they must be non-null before ToBinaryStream
        /// runs.
        /// </summary>
        public ClearDeviceStoredTraceSettings_Request( 
                TU8 deviceType,
                TU32 deviceSerial )
        {
            _deviceType = deviceType;
            _deviceSerial = deviceSerial;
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
            get { return "ClearDeviceStoredTraceSettings"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 0xFF; }
        }

        public override TU16 DefaultTimeOut
        {
            // Integer arithmetic: 2 * 1000 is 2000, and 2000 / 400 is 5, so the timeout is 5.
            get { return (ushort) (2 * 1000 / 400); }
        }

        public override void ToBinaryStream( BinaryWriter writer )
        {
            try 
            {
                // The type goes before the serial, and ParseBinaryStream reads in that order.
                _deviceType.ToBinaryStream( writer );
                _deviceSerial.ToBinaryStream( writer );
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
                Parsed = ParsedStatus.Complete;
            }
            catch 
            {
                // Parsed is marked Failed before the exception reaches the caller.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }
}
