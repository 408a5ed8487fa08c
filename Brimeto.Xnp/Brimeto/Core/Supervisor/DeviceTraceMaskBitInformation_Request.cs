/*
 * Carries a TU8 device type, a TU32 device serial and a TU16 trace channel as a request body.
 * ToBinaryStream writes the three fields in that order, and ParseBinaryStream unpacks them in the
 * same order before setting Parsed to Complete. If any unpack throws, Parsed becomes Failed and
 * the exception propagates. Id, name, interface id and timeout match
 * DeviceTraceMaskBitInformation_Response.
 */
namespace Brimeto.Core.Supervisor
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Request]
    internal class DeviceTraceMaskBitInformation_Request 
            : DeviceRequest<DeviceTraceMaskBitInformation_Request>
    {
        private TU8 _deviceType;
        private TU32 _deviceSerial;
        private TU16 _traceChannel;
        /// <summary>
        /// Equal to DeviceTraceMaskBitInformation_Response.Id and returned by Func_Id.
        /// </summary>
        public const byte Id = 0x24;

        /// <summary>
        /// All three fields start as new instances, so serializing a default-built request does not
        /// dereference null.
        /// </summary>
        public DeviceTraceMaskBitInformation_Request()
        {
            _deviceType = new TU8();
            _deviceSerial = new TU32();
            _traceChannel = new TU16();
        }

        /// <summary>
        /// Keeps the passed references, which must be non-null for ToBinaryStream to work.
        /// </summary>
        public DeviceTraceMaskBitInformation_Request( 
                TU8 deviceType,
                TU32 deviceSerial,
                TU16 traceChannel )
        {
            _deviceType = deviceType;
            _deviceSerial = deviceSerial;
            _traceChannel = traceChannel;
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

        public TU16 TraceChannel 
        {
            get { return _traceChannel; }
            set { _traceChannel = value; }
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
            // 2 * 1000 / 400 is 5 in integer arithmetic.
            get { return (ushort) (2 * 1000 / 400); }
        }

        public override void ToBinaryStream( BinaryWriter writer )
        {
            try 
            {
                // Write order is type, serial, channel; ParseBinaryStream must read the same order
                // or the values land in the wrong fields.
                _deviceType.ToBinaryStream( writer );
                _deviceSerial.ToBinaryStream( writer );
                _traceChannel.ToBinaryStream( writer );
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
                Globals.UnPack<TU16>( reader, out _traceChannel );
                // Only reached after all three fields unpacked without throwing.
                Parsed = ParsedStatus.Complete;
            }
            catch 
            {
                // A partial read can leave some fields replaced and others not; Parsed records the
                // failure.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }
}
