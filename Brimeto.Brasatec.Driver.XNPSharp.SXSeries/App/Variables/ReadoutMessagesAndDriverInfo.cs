/*
 * Defines request and response message pairs for a device, along with fixed driver identity data,
 * numeric settings and small math helpers. Each pair shares a function id, a name and an interface
 * id. A request holds its arguments as fields. ToBinaryStream writes those fields in a fixed
 * order, and ParseBinaryStream reads them back in the same order and sets the base Parsed status.
 * Each response here has no payload, so parsing it only records success. The static classes keep
 * no mutable state and need no call order.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    /// <summary>
    /// Carries a camera id and two signed offsets, which are serialized in that order.
    /// </summary>
    [Request]
    internal class SetReadoutOffsetRequest : DeviceRequest<SetReadoutOffsetRequest>
    {
        private Brimeto.Sally.CameraS.CameraId cameraId;
        private TS32 firstOffset;
        private TS32 secondOffset;
        /// <summary>
        /// Must equal the literal returned by Func_Id, which does not read this constant, so change
        /// both together.
        /// </summary>
        public const byte FunctionId = 13;
        /// <summary>
        /// Leaves the camera as IllegalCameraId and both offsets at zero until a caller or
        /// ParseBinaryStream fills them.
        /// </summary>
        public SetReadoutOffsetRequest()
        {
            cameraId = Brimeto.Sally.CameraS.CameraId.IllegalCameraId;
            firstOffset = new TS32(0);
            secondOffset = new TS32(0);
        }
        public SetReadoutOffsetRequest(Brimeto.Sally.CameraS.CameraId asi, TS32 asj, TS32 ask)
        {
            cameraId = asi;
            firstOffset = asj;
            secondOffset = ask;
        }
        public Brimeto.Sally.CameraS.CameraId CameraId
        {
            get
            {
                return this.cameraId;
            }
            set
            {
                this.cameraId = value;
            }
        }
        public TS32 FirstOffset
        {
            get
            {
                return this.firstOffset;
            }
            set
            {
                this.firstOffset = value;
            }
        }
        public TS32 SecondOffset
        {
            get
            {
                return this.secondOffset;
            }
            set
            {
                this.secondOffset = value;
            }
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Together with Func_InterfaceId, this value pairs the request with
        /// SetReadoutOffsetResponse, which returns the same numbers.
        /// </summary>
        public override byte Func_Id
        {
            get
            {
                return 13;
            }
        }
        public override string Func_Name
        {
            get
            {
                return "SetReadoutOffset";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 51;
            }
        }
        /// <summary>
        /// Every message class in this file reports a zero default timeout.
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return (TU16) (ushort) 0;
            }
        }
        /// <summary>
        /// The order of the writes here defines the wire layout. ParseBinaryStream must read in
        /// exactly this order, or the later fields will be misaligned.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The enum goes through the shared serializer helper so that its encoding matches
                // ReadEnum on the parse side.
                TrblSerializeRoot.WriteEnum<Brimeto.Sally.CameraS.CameraId>(this.cameraId, writer);
                firstOffset.ToBinaryStream(writer);
                secondOffset.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// The count argument is not used, and each field consumes as many bytes as its type needs.
        /// If any read fails, Parsed becomes NotParsed and the exception propagates, so a partly
        /// filled object is not marked as parsed.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.cameraId = (Brimeto.Sally.CameraS.CameraId) TrblSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader);
                Globals.UnPack(reader, out this.firstOffset);
                Globals.UnPack(reader, out this.secondOffset);
                // This is reached only after all three reads have succeeded.
                base.Parsed = ParsedStatus.Succeded;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.NotParsed;
                throw;
            }
        }
    }
    /// <summary>
    /// Reply to SetReadoutOffsetRequest, matched by the same function and interface ids. It carries
    /// no data.
    /// </summary>
    [Response]
    internal class SetReadoutOffsetResponse : DeviceResponse<SetReadoutOffsetResponse>
    {
        public const byte FunctionId = 13;
        public SetReadoutOffsetResponse()
        {
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        public override byte Func_Id
        {
            get
            {
                return 13;
            }
        }
        public override string Func_Name
        {
            get
            {
                return "SetReadoutOffset";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 51;
            }
        }
        public override TU16 DefaultTimeOut
        {
            get
            {
                return (TU16) (ushort) 0;
            }
        }
        /// <summary>
        /// Empty because the reply has no payload to write.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }
        /// <summary>
        /// Nothing is read from reader, so the stream position stays where it was and the message
        /// is always marked as parsed.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                base.Parsed = ParsedStatus.Succeded;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.NotParsed;
                throw;
            }
        }
    }
    /// <summary>
    /// Sends a single enum value under function 14, on the same interface id as the readout-offset
    /// pair.
    /// </summary>
    [Request]
    internal class SetSubPixelAlgorithmRequest : DeviceRequest<SetSubPixelAlgorithmRequest>
    {
        private SubPixelAlgorithmKind subPixelAlgorithm;
        public const byte FunctionId = 14;
        /// <summary>
        /// Defaults to member a of SubPixelAlgorithmKind until a caller or ParseBinaryStream sets
        /// it.
        /// </summary>
        public SetSubPixelAlgorithmRequest()
        {
            this.subPixelAlgorithm = SubPixelAlgorithmKind.a;
        }
        public SetSubPixelAlgorithmRequest(SubPixelAlgorithmKind asl)
        {
            this.subPixelAlgorithm = asl;
        }
        public SubPixelAlgorithmKind SubPixelAlgorithm
        {
            get
            {
                return this.subPixelAlgorithm;
            }
            set
            {
                this.subPixelAlgorithm = value;
            }
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        public override byte Func_Id
        {
            get
            {
                return 14;
            }
        }
        public override string Func_Name
        {
            get
            {
                return "SetSubPixelAlgorithm";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 51;
            }
        }
        public override TU16 DefaultTimeOut
        {
            get
            {
                return (TU16) (ushort) 0;
            }
        }
        /// <summary>
        /// The whole payload is this one enum value.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                TrblSerializeRoot.WriteEnum<SubPixelAlgorithmKind>(this.subPixelAlgorithm, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Mirrors ToBinaryStream: one enum read, then success. A failed read sets Parsed to
        /// NotParsed and rethrows.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.subPixelAlgorithm = (SubPixelAlgorithmKind) TrblSerializeRoot.ReadEnum<SubPixelAlgorithmKind>(reader);
                base.Parsed = ParsedStatus.Succeded;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.NotParsed;
                throw;
            }
        }
    }
    /// <summary>
    /// Empty reply to SetSubPixelAlgorithmRequest; neither serializer moves any bytes.
    /// </summary>
    [Response]
    internal class SetSubPixelAlgorithmResponse : DeviceResponse<SetSubPixelAlgorithmResponse>
    {
        public const byte FunctionId = 14;
        public SetSubPixelAlgorithmResponse()
        {
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        public override byte Func_Id
        {
            get
            {
                return 14;
            }
        }
        public override string Func_Name
        {
            get
            {
                return "SetSubPixelAlgorithm";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 51;
            }
        }
        public override TU16 DefaultTimeOut
        {
            get
            {
                return (TU16) (ushort) 0;
            }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                base.Parsed = ParsedStatus.Succeded;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.NotParsed;
                throw;
            }
        }
    }
    /// <summary>
    /// Sends one 16-bit unsigned rate value under interface id 33 and function 1, unlike the other
    /// two pairs, which use interface 51.
    /// </summary>
    [Request]
    internal class SetRuntimeDataEventRateRequest : DeviceRequest<SetRuntimeDataEventRateRequest>
    {
        private TU16 runtimeDataEventRate;
        public const byte FunctionId = 1;
        public SetRuntimeDataEventRateRequest()
        {
            // Starts from the default TU16 value.
            this.runtimeDataEventRate = new TU16();
        }
        public SetRuntimeDataEventRateRequest(TU16 asm)
        {
            this.runtimeDataEventRate = asm;
        }
        public TU16 RuntimeDataEventRate
        {
            get
            {
                return this.runtimeDataEventRate;
            }
            set
            {
                this.runtimeDataEventRate = value;
            }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        public override byte Func_Id
        {
            get
            {
                return 1;
            }
        }
        public override string Func_Name
        {
            get
            {
                return "SetRuntimeDataEventRate";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 33;
            }
        }
        public override TU16 DefaultTimeOut
        {
            get
            {
                return (TU16) (ushort) 0;
            }
        }
        /// <summary>
        /// The payload is just the rate, written by TU16's own serializer. ParseBinaryStream reads
        /// it back with Globals.UnPack.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.runtimeDataEventRate.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out this.runtimeDataEventRate);
                base.Parsed = ParsedStatus.Succeded;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.NotParsed;
                throw;
            }
        }
    }
    /// <summary>
    /// Empty reply to SetRuntimeDataEventRateRequest, sharing its function and interface ids.
    /// </summary>
    [Response]
    internal class SetRuntimeDataEventRateResponse : DeviceResponse<SetRuntimeDataEventRateResponse>
    {
        public const byte FunctionId = 1;
        public SetRuntimeDataEventRateResponse()
        {
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        public override byte Func_Id
        {
            get
            {
                return 1;
            }
        }
        public override string Func_Name
        {
            get
            {
                return "SetRuntimeDataEventRate";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 33;
            }
        }
        public override TU16 DefaultTimeOut
        {
            get
            {
                return (TU16) (ushort) 0;
            }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                base.Parsed = ParsedStatus.Succeded;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.NotParsed;
                throw;
            }
        }
    }
    /// <summary>
    /// The const members are compiled into every place that uses them, so changing one means
    /// rebuilding those callers. The two Resolution fields are static readonly and are read at run
    /// time instead.
    /// </summary>
    internal static class DriverConstants
    {
        public static readonly Resolution HighResolution = Resolution.FiveMP2592x1944;
        public static readonly Resolution LowResolution = Resolution.VGA640x480;
        public const uint MaxCaptureCount = 100U;
        public const double GainScale = 2.8;
        public const double ExposureLimit = 50.0;
        public const double ExposureMaximum = 100.0;
        public const int MinimumIndex = 0;
        public const double ThresholdRatio = 0.95;
        public const double MinimumGain = 5.0;
        public const int DefaultIndex = 0;
        public const int ZeroOffset = 0;
        public const double HalfRatio = 0.5;
        public const double LowRatio = 0.3;
        public const int FrameCountLimit = 10;
        public const EstimateContext DefaultExposureSetting = EstimateContext.a;
        public const PanoramaExposureMode PanoramaExposure = PanoramaExposureMode.Auto;
        public const double ZeroGain = 0.0;
    }
    /// <summary>
    /// Reports fixed identity values for the driver through IDriverInformation, and every property
    /// returns a literal.
    /// </summary>
    internal class DriverInformation : IDriverInformation
    {
        /// <summary>
        /// A new Guid is parsed on each get, but always from the same string, so every call returns
        /// an equal value.
        /// </summary>
        public Guid UniqueId
        {
            get
            {
                return new Guid("3E1DE8DF-79BC-4a77-A03E-E6EB705DF67E");
            }
        }
        public string DisplayName
        {
            get
            {
                return "Brimeto SX-Series Driver";
            }
        }
        public string Version
        {
            get
            {
                return "2018.0.0.0";
            }
        }
        public string Copyright
        {
            get
            {
                return "Copyright (c) 2016, Brimeto Inc.";
            }
        }
        public string LicenseName
        {
            get
            {
                return "BrimetoSXSeries";
            }
        }
    }
    /// <summary>
    /// Stateless conversions for angles, synchronized time stamps and parts-per-million scale
    /// factors.
    /// </summary>
    internal static class MathUtilities
    {
        private const double TwoPi = 6.283185307179586;
        /// <summary>
        /// In C#, % keeps the sign of the dividend, so a negative remainder is shifted up by one
        /// full turn. For example, 7 gives 7 − 6.2832 ≈ 0.7168, and −1 gives −1 + 6.2832 ≈ 5.2832.
        /// NaN passes through unchanged because the comparison is false.
        /// </summary>
        public static double NormalizeAngle(double angle)
        {
            double remainder = angle % TwoPi;
            if (!(remainder < 0))
            {
                return remainder;
            }
            return remainder + TwoPi;
        }
        /// <summary>
        /// Joins High and Low as the upper and lower 32 bits of a Windows file time, counted in
        /// 100-nanosecond ticks, and converts it as UTC. For example, High 0 and Low 10,000,000
        /// give one second past the file-time epoch.
        /// </summary>
        public static bool TryToDateTime(TSyncTime syncTime, out DateTime dateTime)
        {
            try
            {
                // Casting each half to uint first stops Low from being sign-extended. A High with
                // its top bit set produces a negative long, and FromFileTimeUtc rejects that with
                // ArgumentOutOfRangeException.
                dateTime = DateTime.FromFileTimeUtc(((long) (uint) syncTime.High << 32) | (uint) syncTime.Low);
            }
            catch (ArgumentOutOfRangeException)
            {
                // An out-of-range time returns false with DateTime.MinValue, so callers must check
                // the result before using dateTime.
                dateTime = DateTime.MinValue;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Turns a parts-per-million deviation into a multiplier around 1. For example, 50 gives
        /// 1.00005, −200 gives 0.9998, and 0 gives exactly 1.
        /// </summary>
        public static double ToScaleFactor(double partsPerMillion)
        {
            return partsPerMillion / 1.0e+06 + 1.0;
        }
    }
}
