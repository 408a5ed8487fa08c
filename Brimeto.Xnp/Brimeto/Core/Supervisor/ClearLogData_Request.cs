/*
 * Builds the ClearLogData request, which names a device by its TU8 type and TU32 serial and picks
 * a FileArea to act on. ToBinaryStream writes the device type, the serial and then the FileArea
 * enum through TrblSerializeRoot. ParseBinaryStream reads the same three fields in the same order
 * and sets Parsed to Complete or Failed. The id 42, the name and the DefaultTimeOut of 5 match
 * ClearLogData_Response.
 */
using System;
using System.IO;

using System.Linq;

using Brimeto.Types;
using System.ComponentModel;

using Brimeto.Types.Devices;

using Brimeto.Core.FileTransfer;


namespace Brimeto.Core.Supervisor
{
    [Request]
    internal class ClearLogData_Request : DeviceRequest<ClearLogData_Request>
    {
        /// <summary>
        /// Matches ClearLogData_Response.Id, which ties the request to its reply.
        /// </summary>
        public const byte Id = 42;
        ///***********************************************************
        /// private members
        ///***********************************************************
        private TU8 _DeviceType;
        private TU32 _DeviceSerial;
        private FileArea _FileArea;
        ///***********************************************************
        /// Constructors
        ///***********************************************************
        public ClearLogData_Request()
        {
            // Defaults are a fresh TU8, a fresh TU32 and FileArea.None, so every field holds a
            // value before any property is set.
            _DeviceType = new TU8();
            _DeviceSerial = new TU32();
            _FileArea = FileArea.None;
        }

        /// <summary>
        /// Takes the three values as given; no check ties the serial to the device type or the file
        /// area.
        /// </summary>
        public ClearLogData_Request(TU8 deviceType, TU32 deviceSerial, FileArea fileArea)
        {
            _DeviceType = deviceType;
            _DeviceSerial = deviceSerial;
            _FileArea = fileArea;
        }

        ///***********************************************************
        /// public access methode's
        ///***********************************************************
        public TU8 DeviceType { get { return _DeviceType; } set { _DeviceType = value; } }
        public TU32 DeviceSerial { get { return _DeviceSerial; } set { _DeviceSerial = value; } }
        public FileArea FileArea { get { return _FileArea; } set { _FileArea = value; } }

        ///***********************************************************
        /// methode's from baseclass
        ///***********************************************************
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
            get { return "ClearLogData"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 255; }
        }

        public override TU16 DefaultTimeOut
        {
            // Returns 5, the same as ClearLogData_Response; the other supervisor messages here use
            // 0, 2 or 3.
            get { return 5; }
       }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The order on the wire is device type, serial, then file area, and
                // ParseBinaryStream relies on exactly this order.
                _DeviceType.ToBinaryStream(writer);
                _DeviceSerial.ToBinaryStream(writer);
                TrblSerializeRoot.WriteEnum<FileArea>(_FileArea, writer);
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out _DeviceType);
                Globals.UnPack(reader, out _DeviceSerial);
                // The enum is read last, after the two numeric fields, and its result is cast back
                // to FileArea.
                _FileArea = (FileArea)TrblSerializeRoot.ReadEnum<FileArea>(reader);

                Parsed = ParsedStatus.Complete;
            }
            catch(Exception)
            {
                // Earlier fields may already be overwritten when this runs. Failed marks the
                // object as not fully parsed, and the exception is then rethrown.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
