/*
 * Holds the reply for function 27 on interface 14, reported as GetSurveyInstrumentData;
 * ChannelPacket declares the same ids with no payload. The payload is four WideValueSet blocks
 * followed by four TD64 values: TiltX, TiltY, RawHz and RawV, in that order. ToBinaryStream writes
 * the eight fields and ParseBinaryStream reads them in that same sequence. Reordering either side,
 * or adding a field to only one, shifts every later value.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Response]
    internal class SensorPacket : DeviceResponse<SensorPacket>
    {
        private WideValueSet _FirstSet;

        private WideValueSet _SecondSet;

        private WideValueSet _ThirdSet;

        private WideValueSet _FourthSet;

        private TD64 _TiltX;

        private TD64 _TiltY;

        private TD64 _RawHz;

        private TD64 _RawV;

        public const byte FUNCTION_ID = 27;

        /// <summary>
        /// Gives each of the eight fields a fresh default instance, so writing a newly created
        /// packet has a value for every field.
        /// </summary>
        public SensorPacket()
        {
            _FirstSet = new WideValueSet();
            _SecondSet = new WideValueSet();
            _ThirdSet = new WideValueSet();
            _FourthSet = new WideValueSet();
            _TiltX = new TD64();
            _TiltY = new TD64();
            _RawHz = new TD64();
            _RawV = new TD64();
        }

        /// <summary>
        /// Stores the arguments as given, without checks. Their order matches the order on the
        /// wire.
        /// </summary>
        public SensorPacket(WideValueSet firstSet, WideValueSet secondSet, WideValueSet thirdSet, WideValueSet fourthSet, TD64 tiltx, TD64 tilty, TD64 rawhz, TD64 rawv)
        {
            _FirstSet = firstSet;
            _SecondSet = secondSet;
            _ThirdSet = thirdSet;
            _FourthSet = fourthSet;
            _TiltX = tiltx;
            _TiltY = tilty;
            _RawHz = rawhz;
            _RawV = rawv;
        }

        public WideValueSet FirstSet
        {
            get { return _FirstSet; }
            set { _FirstSet = value; }
        }

        public WideValueSet SecondSet
        {
            get { return _SecondSet; }
            set { _SecondSet = value; }
        }

        public WideValueSet ThirdSet
        {
            get { return _ThirdSet; }
            set { _ThirdSet = value; }
        }

        public WideValueSet FourthSet
        {
            get { return _FourthSet; }
            set { _FourthSet = value; }
        }

        public TD64 TiltX
        {
            get { return _TiltX; }
            set { _TiltX = value; }
        }

        public TD64 TiltY
        {
            get { return _TiltY; }
            set { _TiltY = value; }
        }

        public TD64 RawHz
        {
            get { return _RawHz; }
            set { _RawHz = value; }
        }

        public TD64 RawV
        {
            get { return _RawV; }
            set { _RawV = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        public override byte Func_Id
        {
            get { return 27; }
        }

        public override string Func_Name
        {
            get { return "GetSurveyInstrumentData"; }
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
                // The sets are written first and the TD64 values after them, each through its
                // DeviceValueType form. This order is the layout that ParseBinaryStream reads
                // back.
                _FirstSet.ToBinaryStream(writer);
                _SecondSet.ToBinaryStream(writer);
                _ThirdSet.ToBinaryStream(writer);
                _FourthSet.ToBinaryStream(writer);
                ((DeviceValueType)_TiltX).ToBinaryStream(writer);
                ((DeviceValueType)_TiltY).ToBinaryStream(writer);
                ((DeviceValueType)_RawHz).ToBinaryStream(writer);
                ((DeviceValueType)_RawV).ToBinaryStream(writer);
            }
            catch (Exception ex)
            {
                // Rethrows with the original stack. Unlike a parse failure, a write failure leaves
                // Parsed unchanged.
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Each out call replaces a field with a value read from the current reader
                // position, so the constructor's defaults are dropped. Count is not used to check
                // length.
                Globals.UnPack(reader, out _FirstSet);
                Globals.UnPack(reader, out _SecondSet);
                Globals.UnPack(reader, out _ThirdSet);
                Globals.UnPack(reader, out _FourthSet);
                Globals.UnPack(reader, out _TiltX);
                Globals.UnPack(reader, out _TiltY);
                Globals.UnPack(reader, out _RawHz);
                Globals.UnPack(reader, out _RawV);
                // Reached only when all eight reads succeed.
                Parsed = ParsedStatus.DONE;
            }
            catch (Exception ex)
            {
                // A failure in any read marks the packet FAILED, but fields read before it keep
                // their new values.
                Parsed = ParsedStatus.FAILED;
                throw;
            }
        }
    }
}
