using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.Supervisor
{
    /// <summary>
    /// Command a device to reboot
    /// </summary>
    [Request()]
    internal class RebootDevice_Request : DeviceRequest<RebootDevice_Request>
    {
        /// <summary>
        /// The wire layout is one byte for type, four bytes for serial and one byte for flags, six
        /// bytes in total if TU8 and TU32 encode as one and four bytes.
        /// </summary>
        private TU8 _DeviceType;
        private TU32 _DeviceSerial;
        private TU8 _OptionFlags;

        /// <summary>
        /// The function numeric ID. This ID is set in the CombinedProtocolCmd
        /// </summary>
        public const byte Id = 19;

        /// <summary>
        /// Base Constructor/Initializer. Creates new instances of internal variables.
        /// </summary>
        public RebootDevice_Request()
        {
            // Default fields are zero-initialized, which is type None and flags none according to
            // the property docs.
            _DeviceType = new TU8();
            _DeviceSerial = new TU32();
            _OptionFlags = new TU8();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="deviceSerial"></param>
        /// <param name="optionFlags"></param>
        public RebootDevice_Request(TU8 deviceType, TU32 deviceSerial, TU8 optionFlags)
        {
            // The arguments are stored as given; the type and flag values are not validated here.
            _DeviceType = deviceType;
            _DeviceSerial = deviceSerial;
            _OptionFlags = optionFlags;
        }

        /// <summary>
        /// Device Type
        /// Device Type for device to be rebooted: 0=None, 1=Device, 2=Modem,
        /// 3=GSM, 4=CDMA, 5=PCCARD, 6=USB, 7=GenDevice, 8=Radio, 9=Bluetooth, 10 = Webcam
        /// </summary>
        public TU8 DeviceType
        {
            get { return _DeviceType; }
            set { _DeviceType = value; }
        }

        /// <summary>
        /// Device Serial
        /// Serial number of device to reboot in decimal
        /// </summary>
        public TU32 DeviceSerial
        {
            get { return _DeviceSerial; }
            set { _DeviceSerial = value; }
        }

        /// <summary>
        /// Option
        /// Ptional settings for reboot - 0=none, 1=Disable re-enumeration. Not available
        /// on all devices, on Brimeto devices use 0 for default behavior.
        /// </summary>
        public TU8 OptionFlags
        {
            get { return _OptionFlags; }
            set { _OptionFlags = value; }
        }

        /// <summary>
        /// Utility property indicating if this function is internal or exposed
        /// by the device.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// <summary>
        /// The function numeric ID. This ID is set in the CombinedProtocolCmd
        /// </summary>
        public override byte Func_Id { get { return Id; } }

        /// <summary>
        /// The function name, serving as a device independent identification string
        /// for this function.
        /// </summary>
        public override string Func_Name { get { return "RebootDevice"; } }

        /// <summary>
        /// The function's interface ID. If ID not set, then the func_id
        /// will be used as the interface ID.
        /// </summary>
        public override byte Func_InterfaceId { get { return 255; } }

        /// <summary>
        /// All available commands have a 'Default Time Out' value that indicates
        /// the time in seconds to wait for a response before reporting a time out
        /// exception to the calling application.
        /// </summary>
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)3; } }


        /// <summary>
        /// This function writes the content of the current object to the specified <see cref="BinaryWriter"/>
        /// </summary>
        /// <param name="writer"></param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The write order is type, serial, flags, and the parser reads them back in the
                // same order.
                this._DeviceType.ToBinaryStream(writer);
                this._DeviceSerial.ToBinaryStream(writer);
                this._OptionFlags.ToBinaryStream(writer);
            }
            catch (Exception ex)
            { throw; }
        }


        /// <summary>
        /// Internal function that parses a binary stream and assigns its values to
        /// the current object.
        /// </summary>
        /// <param name="reader"></param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {

                // The reads mirror ToBinaryStream field for field.
                Globals.UnPack<TU8>(reader, out _DeviceType);
                Globals.UnPack<TU32>(reader, out _DeviceSerial);
                Globals.UnPack<TU8>(reader, out _OptionFlags);
                // Complete is set only after all three fields are read; any failure sets Failed
                // and rethrows.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            { Parsed = ParsedStatus.Failed; throw; }
        }
    }

}
