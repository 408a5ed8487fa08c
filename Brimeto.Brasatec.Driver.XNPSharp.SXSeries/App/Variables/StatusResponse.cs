/*
 * Holds the reply for function 34 on interface 14, reported as GetActiveTracking; StatusRequest
 * declares the same ids and has no payload. The payload is a TBool followed by a TrackingMode3 and
 * a StatusKind, with the enums passing through TrblSerializeRoot's enum helpers. ToBinaryStream
 * and ParseBinaryStream keep that same order, which is the whole wire layout here.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Response]
    internal class StatusResponse : DeviceResponse<StatusResponse>
    {
        private TBool _mActive;
        private TrackingMode3 _mLabel;

        private StatusKind _mMode;

        public const byte FUNCTION_ID = 34;

        /// <summary>
        /// Defaults are a new TBool, the zero value of TrackingMode3 and StatusKind.a, so an
        /// unparsed response still has a value in each field to write.
        /// </summary>
        public StatusResponse()
        {
            _mActive = new TBool();
            _mLabel = default(TrackingMode3);
            _mMode = StatusKind.a;
        }

        public StatusResponse(TBool mActive, TrackingMode3 mLabel, StatusKind mMode)
        {
            _mActive = mActive;
            _mLabel = mLabel;
            _mMode = mMode;
        }

        public TBool mActive
        {
            get { return _mActive; }
            set { _mActive = value; }
        }

        public TrackingMode3 mLabel
        {
            get { return _mLabel; }
            set { _mLabel = value; }
        }

        public StatusKind mMode
        {
            get { return _mMode; }
            set { _mMode = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        public override byte Func_Id
        {
            get { return 34; }
        }

        public override string Func_Name
        {
            get { return "GetActiveTracking"; }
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
                ((DeviceValueType)_mActive).ToBinaryStream(writer);
                TrblSerializeRoot.WriteEnum<TrackingMode3>(_mLabel, writer);
                TrblSerializeRoot.WriteEnum<StatusKind>(_mMode, writer);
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
                // The TBool is read first and each enum after it, mirroring ToBinaryStream. If a
                // read throws, fields already read keep their new values.
                Globals.UnPack(reader, out _mActive);
                _mLabel = (TrackingMode3)TrblSerializeRoot.ReadEnum<TrackingMode3>(reader);
                _mMode = (StatusKind)TrblSerializeRoot.ReadEnum<StatusKind>(reader);
                // Set only after all three reads succeed.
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
