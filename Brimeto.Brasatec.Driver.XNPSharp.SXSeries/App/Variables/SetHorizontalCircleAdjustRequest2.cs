/*
 * Builds the request for function 28 on interface 14, reported as SetHorizontalCircleAdjust, whose
 * payload is one TD64 angle. SetHorizontalCircleAdjustResponse2 declares the same ids and carries
 * no data. ToBinaryStream writes the angle through its DeviceValueType form and ParseBinaryStream
 * reads it back with Globals.UnPack, so both sides must agree on that single value.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Request]
    internal class SetHorizontalCircleAdjustRequest2 : DeviceRequest<SetHorizontalCircleAdjustRequest2>
    {
        private TD64 _mAngle;

        public const byte FUNCTION_ID = 28;

        public SetHorizontalCircleAdjustRequest2()
        {
            // Starts from a new TD64, so a request sent without setting mAngle still has a value
            // to write.
            _mAngle = new TD64();
        }

        public SetHorizontalCircleAdjustRequest2(TD64 mAngle)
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
            get { return 28; }
        }

        public override string Func_Name
        {
            get { return "SetHorizontalCircleAdjust"; }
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
                // Parsing overwrites the angle through the out argument and leaves count unused.
                Globals.UnPack(reader, out _mAngle);
                Parsed = ParsedStatus.DONE;
            }
            catch (Exception ex)
            {
                Parsed = ParsedStatus.FAILED;
                throw;
            }
        }
    }
}
