/*
 * Builds a request with function id 1 on interface 54 that names a CameraId and carries two
 * TwoPointValue items. The camera enum is written first, then RequestedPoints' field, then
 * ReferencePoints' field, and ParseBinaryStream consumes them in the same order.
 * CollimationCalibrationCompleteEvent uses the same interface id, and its payload is likewise two
 * TwoPointValue items.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.CameraS;

namespace App.Variables
{
// ***** Request Function ***********
    [Request]
    internal class GetCameraCollimationPointsRequest : DeviceRequest<GetCameraCollimationPointsRequest>
    {
        public const byte RequestCode = 1;
// ***** Constructors ***********
        public GetCameraCollimationPointsRequest()
        {
            // A new request names IllegalCameraId until Camera is set, so a default instance sent
            // as it is carries that member.
            this.camera = CameraId.IllegalCameraId;
            this.stCalibPoints = new TwoPointValue();
            this.ftCalibPoints = new TwoPointValue();
        }
        public GetCameraCollimationPointsRequest(CameraId camera, TwoPointValue stCalibPoints, TwoPointValue ftCalibPoints)
        {
            this.camera = camera;
            this.stCalibPoints = stCalibPoints;
            this.ftCalibPoints = ftCalibPoints;
        }
// ***** Data Members ***********
        CameraId camera;
        /// <summary>
        /// Field names don't match the properties: stCalibPoints backs RequestedPoints and
        /// ftCalibPoints backs ReferencePoints.
        /// </summary>
        TwoPointValue stCalibPoints;
        TwoPointValue ftCalibPoints;
// ***** Public Properties ***********
        public CameraId Camera
        {
            get { return this.camera; }
            set { this.camera = value; }
        }
        public TwoPointValue RequestedPoints
        {
            get { return this.stCalibPoints; }
            set { this.stCalibPoints = value; }
        }
        public TwoPointValue ReferencePoints
        {
            get { return this.ftCalibPoints; }
            set { this.ftCalibPoints = value; }
        }
// ***** DeviceRequest Overidden Properities and Methods ***********
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        public override byte Func_Id
        {
            get { return RequestCode; }
        }
        public override String Func_Name
        {
            get { return "GetCameraCollimationCalibrationMeasurementPoints"; }
        }
        public override byte Func_InterfaceId
        {
            get { return 54; }
        }
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)(ushort)0; }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The enum is encoded through TrblSerializeRoot, so the read side decodes it with
                // the matching ReadEnum call.
                TrblSerializeRoot.WriteEnum<CameraId>(this.camera, writer);
                this.stCalibPoints.ToBinaryStream(writer);
                this.ftCalibPoints.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        } // ToBinaryStream
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // ReadEnum's result is cast back to CameraId. Reading must start here because the
                // enum was written first.
                this.camera = (CameraId)TrblSerializeRoot.ReadEnum<CameraId>(reader);
                Globals.UnPack<TwoPointValue>(reader, out this.stCalibPoints);
                Globals.UnPack<TwoPointValue>(reader, out this.ftCalibPoints);
                // Both point sets have been read, so the request is marked FullyParsed. A failure
                // anywhere sets ParseFailure and rethrows.
                this.Parsed = ParsedStatus.FullyParsed;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.ParseFailure;
                throw;
            }
        } // ParseBinaryStream
    } // GetCameraCollimationPointsRequest
} // App.Variables
