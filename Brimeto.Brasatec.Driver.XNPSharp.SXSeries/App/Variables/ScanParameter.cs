/*
 * Describes one scan for the instrument and builds its frames and resolutions. The constructor
 * keeps the scanner and the two vertical limits, then fills in defaults: a preset angular
 * resolution, a full frame and plain Cartesian points. The List methods report what the two Create
 * methods can build. A caller can then swap Frame and Resolution for other objects the Create
 * methods return. EstimateScan, and its Begin/End pair, sends the current Frame and Resolution to
 * the scanner. Those two properties are read when the estimate runs, so changes made before then
 * decide the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Scanner;
using Brimeto.Brasatec.DriverCommon.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Scanner.Points;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Types;

namespace App.Variables
{
    /// <summary>
    /// Parameters of a scan: the frames PointCloudScanner can send, within the vertical limits of the
    /// instrument, and the resolutions it maps to the instrument's presets.
    /// </summary>
    internal class ScanParameter : IScanParameter
    {
        /// <summary>
        /// Only EstimateScan uses the scanner; it hands this object's current frame and resolution
        /// to it.
        /// </summary>
        private readonly PointCloudScanner scanner;
        /// <summary>
        /// The two vertical limits pass unchanged into every frame that CreateScanFrame builds,
        /// whatever the frame type.
        /// </summary>
        private readonly double verticalLimitMin;
        private readonly double verticalLimitMax;

        public ScanParameter(PointCloudScanner scanner, double verticalLimitMin, double verticalLimitMax)
        {
            // The limits must be stored before Frame is built below, because CreateScanFrame reads
            // them; in the other order the default frame would get limits of 0.
            this.scanner = scanner;
            this.verticalLimitMin = verticalLimitMin;
            this.verticalLimitMax = verticalLimitMax;
            // Defaults a new scan starts with: the coarse angular preset, a full frame and
            // Cartesian 3D points without luminance.
            Resolution = CreateScanResolution(ResolutionType.AngularPreset);
            Frame = CreateScanFrame(FrameType.Full);
            PointFormatType = PointFormatType.Cartesian3DPoint;
        }

        public IScanResolution Resolution { get; set; }

        public IFrame Frame { get; set; }

        public PointFormatType PointFormatType { get; set; }

        /// <summary>
        /// Has no default; it stays null until a caller sets it.
        /// </summary>
        public string ScanFilePath { get; set; }

        /// <summary>
        /// Only these two types are offered, matching the only two cases CreateScanResolution
        /// builds; any other type makes it throw.
        /// </summary>
        public IEnumerable<ResolutionType> ListAllScanResolutionTypes()
        {
            yield return ResolutionType.Angular;
            yield return ResolutionType.AngularPreset;
        }

        /// <summary>
        /// The presets halve the angular interval from 1 mrad (coarse) to 0.125 mrad (super fine).
        /// </summary>
        public IScanResolution CreateScanResolution(ResolutionType resolutionType)
        {
            switch (resolutionType)
            {
                case ResolutionType.Angular:
                    return new ResolutionAngular();
                case ResolutionType.AngularPreset:
                    return new ResolutionPresetAngular(
                        PresetType.Coarse,
                        (PresetType[])Enum.GetValues(typeof(PresetType)),
                        preset => Enumerable.Repeat(new SphericalAngles(0.001 / (1 << (int)preset), 0.001 / (1 << (int)preset)), 2).ToArray());
                default:
                    throw new ArgumentException("Unsupported resolution type.", "resolutionType");
            }
        }

        /// <summary>
        /// Each of these eight types has a case in CreateScanFrame, so any type listed here can be
        /// built.
        /// </summary>
        public IEnumerable<FrameType> ListAllFrameTypes()
        {
            yield return FrameType.Quad;
            yield return FrameType.Rectangle;
            yield return FrameType.Polygon;
            yield return FrameType.Contoured;
            yield return FrameType.Complete;
            yield return FrameType.Ring;
            yield return FrameType.Dome;
            yield return FrameType.Full;
        }

        public IFrame CreateScanFrame(FrameType scanFrameType)
        {
            // Every case builds a new frame bounded by the same vertical limits, so frames differ
            // only in type. A type with no case throws ArgumentException.
            switch (scanFrameType)
            {
                case FrameType.Quad:
                    return new FrameRectangular(verticalLimitMin, verticalLimitMax);
                case FrameType.Rectangle:
                    return new FrameRectangularComplementary(verticalLimitMin, verticalLimitMax);
                case FrameType.Polygon:
                    return new FramePolygonal(verticalLimitMin, verticalLimitMax);
                case FrameType.Contoured:
                    return new FramePlanar(verticalLimitMin, verticalLimitMax);
                case FrameType.Complete:
                    return new FrameArea(verticalLimitMin, verticalLimitMax);
                case FrameType.Ring:
                    return new FrameRing(verticalLimitMin, verticalLimitMax);
                case FrameType.Dome:
                    return new FrameDome(verticalLimitMin, verticalLimitMax);
                case FrameType.Full:
                    return new FrameFull(verticalLimitMin, verticalLimitMax);
                default:
                    throw new ArgumentException("Frame type not supported.", "scanFrameType");
            }
        }

        /// <summary>
        /// The formats the instrument's scan files are read in.
        /// </summary>
        public IEnumerable<PointFormatType> ListAllPointFormatTypes()
        {
            yield return PointFormatType.Cartesian3DPoint;
            yield return PointFormatType.Cartesian3DPointAndLuminance;
        }

        /// <summary>
        /// Runs EstimateScan through AsyncHelper; pass the returned IAsyncResult to EndEstimateScan
        /// to get the estimate.
        /// </summary>
        public IAsyncResult BeginEstimateScan(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<IScanEstimate>(EstimateScan, callback, state);
        }

        public IScanEstimate EndEstimateScan(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<IScanEstimate>(asyncResult);
        }

        /// <summary>
        /// Reads Frame and Resolution at the moment of the call, so the estimate follows whatever
        /// values were assigned last.
        /// </summary>
        public IScanEstimate EstimateScan()
        {
            return scanner.EstimateScan(Frame, Resolution);
        }
    }
}
