/*
 * Holds the reply for function 29 on interface 14, reported as GetHorizontalCircleAdjust: a single
 * TD64 angle. ToBinaryStream writes the angle through its DeviceValueType form. ParseBinaryStream
 * replaces the field with the value unpacked from the reader, so both sides handle exactly one
 * TD64.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Response]
    internal class TemperatureResponse : DeviceResponse<TemperatureResponse>
    {
        private TD64 _mAngle;

        public const byte FUNCTION_ID = 29;

        public TemperatureResponse()
        {
            // A fresh TD64 gives a new response a value to write before any parse.
            _mAngle = new TD64();
        }

        public TemperatureResponse(TD64 mAngle)
        {
            _mAngle = mAngle;
        }

        public TD64 mAngle
        {
            get { return _mAngle; }
            set { _mAngle = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        public override byte Func_Id
        {
            get { return 29; }
        }

        public override string Func_Name
        {
            get { return "GetHorizontalCircleAdjust"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 14; }
        }

        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ((DeviceValueType)_mAngle).ToBinaryStream(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The out argument replaces the constructor's default. Count is not used to check
                // that enough bytes remain.
                Globals.UnPack(reader, out _mAngle);
                Parsed = ParsedStatus.DONE;
            }
            catch (Exception ex)
            {
                // If the read throws, the response is marked FAILED before the exception is
                // rethrown.
                Parsed = ParsedStatus.FAILED;
                throw;
            }
        }
    }
}
