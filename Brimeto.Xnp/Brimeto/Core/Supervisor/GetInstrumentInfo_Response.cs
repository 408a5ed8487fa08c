using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.Supervisor
{
    /// <summary>
    /// This method is used to request and return instrument identification information.
    /// </summary>
    [Response()]
    internal class GetInstrumentInfo_Response : DeviceResponse<GetInstrumentInfo_Response>
    {
        /// <summary>
        /// The firmware version is a narrow string while the two names are wide strings; each must
        /// be read with its matching type.
        /// </summary>
        private TStringA _FirmwareVersion;
        private TStringW _InstrumentName;
        private TStringW _ModelName;
        private TU16 _ModelNumber;
        private TU32 _SerialNumber;

        /// <summary>
        /// The function numeric ID. This ID is set in the CombinedProtocolCmd
        /// </summary>
        public const byte Id = 20;

        /// <summary>
        /// Base Constructor/Initializer. Creates new instances of internal variables.
        /// </summary>
        public  GetInstrumentInfo_Response()
        {
            // Empty strings and zero numbers let a default instance exist before parsing.
            _FirmwareVersion = new TStringA();
            _InstrumentName = new TStringW();
            _ModelName = new TStringW();
            _ModelNumber = new TU16();
            _SerialNumber = new TU32();
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="instrumentName"></param>
        /// <param name="modelName"></param>
        /// <param name="modelNumber"></param>
        /// <param name="serialNumber"></param>
        public GetInstrumentInfo_Response(TStringA firmwareVersion, TStringW instrumentName, TStringW modelName, TU16 modelNumber, TU32 serialNumber)
        {
            // References are kept as passed, without copying.
            _FirmwareVersion = firmwareVersion;
            _InstrumentName = instrumentName;
            _ModelName = modelName;
            _ModelNumber = modelNumber;
            _SerialNumber = serialNumber;
        }

        /// <summary>
        /// A description of the instrument build version. This is an ASCII, human
        /// readable string with embedded build and formatting information that is
        /// Brimeto version specific.
        /// </summary>
        public TStringA FirmwareVersion
        {
            get { return _FirmwareVersion; }
            set { _FirmwareVersion = value; }
        }

        /// <summary>
        /// Instrument Name is a user entered unique identifier for an instrument.
        /// </summary>
        public TStringW InstrumentName
        {
            get { return _InstrumentName; }
            set { _InstrumentName = value; }
        }

        /// <summary>
        /// Model Name is the assigned name for a instrument model, not the nickname.
        /// </summary>
        public TStringW ModelName
        {
            get { return _ModelName; }
            set { _ModelName = value; }
        }

        /// <summary>
        /// To be used for quick identification of an instrument, the model number
        /// is a value that is a unique identifier for the instrument type. Note
        /// that BRASATECDataBlock("") may not be stored or available prior to receipt
        /// of this method.
        /// </summary>
        public TU16 ModelNumber
        {
            get { return _ModelNumber; }
            set { _ModelNumber = value; }
        }

        /// <summary>
        /// Serial Number is a unique identifier of the instrument hardware. Note
        /// that BRASATECDataBlock("") may not be stored or available prior to receipt
        /// of this method.
        /// </summary>
        public TU32 SerialNumber
        {
            get { return _SerialNumber; }
            set { _SerialNumber = value; }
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
        public override string Func_Name { get { return "GetInstrumentInfo"; } }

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


        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _FirmwareVersion.ToBinaryStream(writer);
                _InstrumentName.ToBinaryStream(writer);
                _ModelName.ToBinaryStream(writer);
                _ModelNumber.ToBinaryStream(writer);
                _SerialNumber.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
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

                // The field order is firmware, instrument name, model name, model number, serial
                // number. The strings come before the numbers, so a wrong string type here
                // misaligns every later field.
                Globals.UnPack<TStringA>(reader, out _FirmwareVersion);
                
                Globals.UnPack<TStringW>(reader, out _InstrumentName);
                
                Globals.UnPack<TStringW>(reader, out _ModelName);
                
                // The model number is read as 16 bits and the serial number as 32 bits.
                Globals.UnPack<TU16>(reader, out _ModelNumber);
                Globals.UnPack<TU32>(reader, out _SerialNumber);
                // Complete means all five fields were read; a partial read marks the object Failed
                // and rethrows, possibly leaving the earlier fields replaced.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            { Parsed = ParsedStatus.Failed; throw; }
        }
    }
}
