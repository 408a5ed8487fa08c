using Brimeto.Contracts.Portable;
using Brimeto.Core.FileTransfer;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Driver.XNPCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Scanner;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Panorama;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Scanner.Points;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Time;
using Brimeto.Brasatec.Interfaces.Utilities.Types;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Common;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Wrapper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace App.Variables
{
    /// <summary>
    /// Handles all communication with the discrete scanning solution device.
    /// </summary>
    internal partial class SallnicusTotalStation : SallnicusInstrument
    {
        /// <summary>
        /// Gets time estimate for panorama drive.
        /// </summary>
        /// <remarks>Creates a request from binary data to pass to the XnpCommonDevice device and parses the response.</remarks>
        /// <param name="hRange">Start position of the panorama.</param>
        /// <param name="vRange">End position of the panorama.</param>
        /// <param name="exposureLevel">Exposure Level.</param>
        /// <param name="backSightWait">Back Sight Wait Time.</param>
        internal IPanoramaEstimate EstimatePanorama(TwoPointValue hRange, TwoPointValue vRange, EstimateContext exposureLevel, int backSightWait)
        {
            // The horizontal start is compared with the vertical start here, not with an end
            // value. When it is larger, the vertical start is moved up one full turn (2π) before
            // the request is built.
            if ((double)hRange.Start > (double)vRange.Start)
            {
                vRange.Start = (TD64)((double)vRange.Start + 2*Math.PI);
            }
            var request = new EstimateRectangularFrameRequest(exposureLevel, hRange, vRange, (TU8)backSightWait);
            EstimateRectangularFrameResponse reply;
            // The request is sent once on its own and then again with a reply. Only the second
            // exchange gives the reply that is parsed.
            SendRequestOnly(request);
            SendRequestAndReceive(request, out reply);
            // Estimate fields: Code is the width, Flags is the height, Timestamp is the total time
            // in milliseconds. The ushort casts keep only the low 16 bits of width and height.
            return BuildEstimate((ushort)reply.Estimate.Code, (ushort)reply.Estimate.Flags, DateTime.Now, (int)reply.Estimate.Timestamp, host.XnpConnection.UsesCirronet);
        }

        /// <summary>
        /// Gets time estimate for panorama drive.
        /// </summary>
        /// <remarks>Creates a request from binary data to pass to the XnpCommonDevice device and parses the response.</remarks>
        /// <param name="stations">Panorama sequence</param>
        /// <param name="exposureValue">The auto exposure value.</param>
        /// <param name="backSightwait">Back Sight Wait Time.</param>
        internal IPanoramaEstimate EstimatePolygonPanorama(IEnumerable<TwoPointValue> stations, EstimateContext exposureValue, int backSightwait)
        {
            // The stations are copied to an array in the order they are given, and that order is
            // the panorama sequence. backSightwait is cast to a byte, so values outside 0 to 255
            // wrap.
            var request = new EstimatePolygonalFrameRequest(exposureValue, (TArray<TwoPointValue>)stations.ToArray(), (TU8)backSightwait);
            EstimatePolygonalFrameResponse reply;
            // As in EstimatePanorama, the request is sent without a reply first, and only the
            // reply from the second send is used.
            SendRequestOnly(request);
            SendRequestAndReceive(request, out reply);
            return BuildEstimate((ushort)reply.Estimate.Code, (ushort)reply.Estimate.Flags,
                DateTime.Now, (int)reply.Estimate.Timestamp, host.XnpConnection.UsesCirronet);
        }

        /// <summary>
        /// Builds a panorama estimate from the values returned by the device.
        /// </summary>
        internal static PanoramaEstimate BuildEstimate(int width, int height, DateTime utcTimeNow, int seconds,
            bool cirronetConnection)
        {
            // Elapsed time since utcTimeNow is the time spent getting the estimate; it is measured
            // against local DateTime.Now, and callers pass DateTime.Now as well.
            var durationTakingEstimate = (int) DateTime.Now.Subtract(utcTimeNow).TotalMilliseconds;

            if (cirronetConnection)
            {
                // For this connection each row of height adds 1000 to the device total before it
                // is used as milliseconds. Example: height 4 and 20000 from the device gives
                // 24000.
                seconds = seconds + height*1000;
            }
            // Arguments: time already spent, time still left (total minus time spent), and the
            // total. The middle value can be negative when taking the estimate took longer than
            // the device total.
            var estimate = new TimeEstimate(TimeSpan.FromMilliseconds(durationTakingEstimate),
                TimeSpan.FromMilliseconds(seconds) - TimeSpan.FromMilliseconds(durationTakingEstimate),
                TimeSpan.FromMilliseconds(seconds));
            return new PanoramaEstimate(width, height, estimate);
        }


        /// <summary>
        /// Retries processing the file records if the count is not correct.
        /// </summary>
        /// <remarks>Force check for the respective linked job files</remarks>
        /// <param name="actualcount">Actual number of obs. files</param>
        private void EnsureCountReached(int actualcount)
        {
            // Retries only when the number of handled ids differs from actualcount. The retry is
            // passed to host.RetryRecover with the value 3.
            if (completedIds.Count() != actualcount)
            {
                Func<bool> toInvoke = ProcessFileRecords;
                host.RetryRecover(3, toInvoke);
            }
        }

        /// <summary>
        /// Verifies if observation file contains the indices of already known observation point files.
        /// </summary>
        /// <remarks>If an index is not already known the observation point data file is transmitted.</remarks>
        private bool ProcessFileRecords()
        {
            var obsInFile = ReadFileRecords("Xnp_0206", FileArea.Panorama, currentPath);
            var cameraInterface = host.GetInterfaceInternal<CameraInterface>();
            // A record counts as already handled when its Size, cast to ushort, is in
            // completedIds. All other records are read from the device and passed to the camera.
            // completedIds is not changed here.
            foreach (var item in obsInFile.Where(item => !completedIds.Contains((ushort) item.Size)))
            {
                // The file is read in full before its record is passed on, so the camera gets the
                // file data together with the event.
                var tempStream = ReadDeviceFile(item.Area, (string) item.Label);
                var request = new PanoramaUpdateEvent { Label = item.Label, Area = item.Area, Payload = item.Payload, Status = new StatusRecordValue() };
                cameraInterface.HandleFileRecord(request, tempStream);
            }
            // Always returns true, so any retry outcome comes only from exceptions.
            return true;
        }

        private IEnumerable<FileEntryValue> ReadFileRecords(string key, FileArea fileArea, string folder)
        {
            var ret = new FileEntryListValue();
            ReadDataFile(ret, key, fileArea, folder);
            return ret.Items;
        }

        private void ReadDataFile(DeviceValueType value, string key, FileArea fileArea, string folder)
        {
            using (var stream = new MemoryStream())
            {
                using (var writer = new BinaryWriter(stream))
                {
                    new FileTransferDevice(deviceHandle, null).ReadFileFromDevice(fileArea, folder, writer);
                    // The same memory stream was written and is now read back, so it is rewound
                    // first. The writer stays open until the reader is finished.
                    stream.Position = 0;
                    using (var reader = new BinaryReader(stream))
                    {
                        // The file must start with 10 characters whose beginning matches the key,
                        // ignoring case. Otherwise parsing stops with an exception.
                        if (!new string(reader.ReadChars(10)).StartsWith(key, StringComparison.OrdinalIgnoreCase))
                            throw new BrasatecException("Invalid data file", 0);
                        // Skips a 4-byte value that follows the header.
                        reader.ReadInt32();
                        // The length passed on subtracts only the 10 header characters, not the 4
                        // skipped bytes, so it is 4 bytes more than what is left in the stream.
                        value.ParseBinaryStream(reader, ((int)stream.Length) - 10);
                    }
                }
            }
        }
        /// <summary>
        /// Returns estimated time (range) for requested scan mode.
        /// </summary>
        internal IScanEstimate EstimateScan(IFrame frame, IScanResolution resolution, bool mobilize)
        {
            QuadValue ans;
            switch (frame.FrameType)
            {
                // Bounding frames go to the planar estimate and Polygonal frames go to the vertex
                // estimate. The method names do not match these cases.
                case FrameType.Bounding:
                    ans = EstimatePolygonScan((frame as IFramePolygonal), resolution);
                    break;

                case FrameType.Polygonal:
                    ans = EstimateVertexScan(frame as IFramePolygonal, resolution);
                    break;

                default:
                    // Any other defined frame type is estimated as a rectangle. Undefined enum
                    // values are rejected.
                    if (!Enum.IsDefined(typeof(FrameType), frame.FrameType))
                    {
                        throw new Exception("Invalid FrameType for estimation.");
                    }
                    ans = EstimateRectangularScan(frame, resolution, mobilize);
                    break;

            }
            var time = (int)ans.Second;
            // The estimate is Fourth read as milliseconds, plus Second passed as an int.
            return new ScanEstimate(TimeSpan.FromMilliseconds((int)ans.Fourth), time);
        }

        /// <summary>
        /// Creates a request from parameter values to get a estimation of rect frames.
        /// </summary>
        private QuadValue EstimateRectangularScan(IFrame frame, IScanResolution resolution, bool mobilize)
        {
            var bounds = frame as IFrameBounds;
            var rect = bounds != null ? bounds.BoundingFrame : null;
            if (rect == null)
            {
                throw new Exception("The scanner supports only frames providing a bounding rectangular frame.");
            }
            var request = new EstimateScanTimeRectangularFrameAngularResolutionRequest{Mode = ToResolutionPreset(resolution), Resolution = ScanDefaults.Default};
            double top, bottom, left, right;
            // Here top and bottom hold horizontal angles and left and right hold vertical angles.
            // The names describe corners, not axes.
            top = rect.UpperLeftCorner.HorizontalAngle;
            bottom = rect.LowerRightCorner.HorizontalAngle;
            left = rect.LowerRightCorner.VerticalAngle;
            right = rect.UpperLeftCorner.VerticalAngle;
            // Without mobilize, the start is the upper-left horizontal angle, and the end gets a
            // full turn added when it is smaller, so the sweep always increases. With mobilize,
            // the order is reversed and top gets the full turn instead.
            if (!mobilize)
            {
                if (top > bottom)
                {
                    bottom += 2 * Math.PI;
                }
                request.StartCorner = new TwoPointValue((TD64)top, (TD64)right);
                request.EndCorner = new TwoPointValue((TD64)bottom, (TD64)left);
            }
            else
            {
                if (top < bottom)
                {
                    top += 2 * Math.PI;
                }
                request.StartCorner = new TwoPointValue((TD64)bottom, (TD64)right);
                request.EndCorner = new TwoPointValue((TD64)top, (TD64)left);
            }
            SendRequestAndReceive(request, out EstimateScanTimeRectangularFrameAngularResolutionResponse reply);
            return reply.Estimate;
        }

        /// <summary>
        /// Creates a rect request from polar frames parameter values to get a estimation.
        /// </summary>
        private QuadValue EstimatePolygonScan(IFramePolygonal polar, IScanResolution resolution)
        {
            var request = new EstimateScanTimePlanarFrameAngularResolutionRequest{Mode = ToResolutionPreset(resolution), Resolution = ScanDefaults.Default};
            // Vertices are copied in the order given. VertexList is enumerated twice, once to
            // count and once to fill, so both passes must return the same items.
            var haVa = new TwoPointValue[polar.VertexList.Count()];
            var i = 0;
            foreach (var ptV in polar.VertexList)
            {
                var ha_va = new TwoPointValue((TD64)ptV.HorizontalAngle, (TD64)ptV.VerticalAngle);
                haVa[i++] = ha_va;
            }
            request.Angles = haVa;
            SendRequestAndReceive(request, out EstimateScanTimePlanarFrameAngularResolutionResponse reply);
            return reply.Estimate;
        }

        /// <summary>
        /// Creates a polar request from parameter values to get a estimation.
        /// </summary>
        private QuadValue EstimateVertexScan(IFramePolygonal polar, IScanResolution resolution)
        {
            var request = new EstimateScanTimeRequest{Mode = ToResolutionPreset(resolution), Target = ScanDefaults.Default};
            // As above, the vertex list is counted and then filled in a second pass, keeping the
            // given order.
            var haVa = new TwoPointValue[polar.VertexList.Count()];
            var i = 0;
            foreach (var ptV in polar.VertexList)
            {
                var ha_va = new TwoPointValue((TD64)ptV.HorizontalAngle, (TD64)ptV.VerticalAngle);
                haVa[i++] = ha_va;
            }
            request.Vertices = haVa;
            SendRequestAndReceive(request, out EstimateScanTimeResponse reply);
            return reply.Estimate;

        }

        /// <summary>
        /// Prepares and starts a rectangular scan using a scan resolution.
        /// </summary>
        /// <param name="hStart">Start HA of scan</param>
        /// <param name="hLimit">End HA of scan</param>
        /// <param name="vStart">Start VA of scan</param>
        /// <param name="vLimit">End VA of scan</param>
        /// <param name="pointFormatType">Point format</param>
        /// <param name="resolution">Scan resolution value</param>
        internal void SetScanWindow(double hStart, double vStart, double hLimit, double vLimit, PointFormatType pointFormatType, IScanResolution resolution)
        {
            // Sets the point format before the scan starts, so points that follow are read in this
            // format.
            pointFormat = pointFormatType;
            // When the horizontal end is below the start, it is raised by a full turn so the
            // window is swept forward across zero. Example: start 6.0 and limit 0.5 gives a limit
            // of about 6.78.
            if (hStart > hLimit)
            {
                hLimit += 2 * Math.PI;
            }

            var request = new StartScanRectangularFrameAngularResolutionRequest { StartCorner = new TwoPointValue((TD64)hStart, (TD64)vStart), EndCorner = new TwoPointValue((TD64)hLimit, (TD64)vLimit), Resolution = ScanDefaults.Default, Mode = ToResolutionPreset(resolution) };
            // Ignored codes from the previous scan are cleared before the new scan starts.
            ignoredCodes.Clear();
            SendRequestAndReceive(request, out StartScanRectangularFrameAngularResolutionResponse reply);
            // Stores the reply text in firmwareVersion. Each start method overwrites it.
            firmwareVersion = (string)reply.Text;
        }


        /// <summary>
        /// Starts the section sample scan by providing the polar (start and end) values, that need to set manually.
        /// </summary>
        /// <remarks>Creates a request from parameter values to pass to the XnpCommonDevice device and parses the response.</remarks>
        /// <param name="haVa">Polar horizontal and vertical angle values for the scan.</param>
        /// <param name="pointFormatType">The occurring point format.</param>
        /// <param name="resolution">ScanResolution</param>
        internal void SetScanPolygon(IEnumerable<HaVaAngles> haVa, PointFormatType pointFormatType, IScanResolution resolution)
        {
            pointFormat = pointFormatType;

            var request = new StartScanPlanarFrameAngularResolutionRequest();
            // haVa is enumerated twice, so a lazy sequence must give the same items both times.
            // The points are sent in the order given.
            var angles = new TwoPointValue[haVa.Count()];
            var i = 0;
            foreach (var ptV in haVa)
            {
                var ha_va = new TwoPointValue((TD64)ptV.HorizontalAngle, (TD64)ptV.VerticalAngle);
                angles[i++] = ha_va;
            }
            request.Angles = angles;
            request.Resolution = ScanDefaults.Default;
            request.Mode = ToResolutionPreset(resolution);
            ignoredCodes.Clear();
            SendRequestAndReceive(request, out StartScanPlanarFrameAngularResolutionResponse reply);
            // This reply uses Message where the other start methods use Text.
            firmwareVersion = (string)reply.Message;
        }

        /// <summary>
        /// Starts the section sample scan by providing the polar (start and end) values, that need to set manually.
        /// </summary>
        /// <remarks>Creates a request from parameter values to pass to the XnpCommonDevice device and parses the response.</remarks>
        /// <param name="haVa">Polar horizontal and vertical angle values for the scan.</param>
        /// <param name="pointFormatType">The occurring point format.</param>
        /// <param name="resolution">ScanResolution</param>
        internal void SetScanVertices(IEnumerable<HaVaAngles> haVa, PointFormatType pointFormatType, IScanResolution resolution)
        {
            pointFormat = pointFormatType;

            var request = new StartScanRequest();
            // Same rule as for the polygon scan: the sequence is counted and then read again,
            // keeping the given order.
            var vertices = new TwoPointValue[haVa.Count()];
            var i = 0;
            foreach (var ptV in haVa)
            {
                var ha_va = new TwoPointValue((TD64)ptV.HorizontalAngle, (TD64)ptV.VerticalAngle);
                vertices[i++] = ha_va;
            }
            request.Vertices = vertices;
            request.Target = ScanDefaults.Default;
            request.Mode = ToResolutionPreset(resolution);
            ignoredCodes.Clear();
            SendRequestAndReceive(request, out StartScanResponse reply);
            firmwareVersion = (string)reply.Text;
        }
    }
}
