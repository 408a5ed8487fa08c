/*
 * Drives point-cloud scans on an XNP camera sensor: it validates a start request, turns the chosen
 * frame type into a scan window or vertex list for the instrument, and tracks progress through the
 * ScanningState property. Incoming point blocks go out through the base data event. When a scan
 * file path was given, they are also written to a cloud file through a writer kept across calls in
 * _cloudWriter. Completion, cancellation and failure arrive through HandleScanFault, and a sensor
 * disconnect resets the state. Start, resume and suspend each set a transitional state before
 * their instrument calls and roll the state back if a call throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Scanner.Points;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Point;
using Brimeto.Brasatec.Interfaces.Utilities.Types;

namespace App.Variables
{
    /// <summary>
    /// Scanner built on the shared scanner base, which holds the scan state and provides the
    /// FireScanDataEvent and FireScanComplete members used here.
    /// </summary>
    internal class PointCloudScanner : BrasatecScannerBase
    {
        private readonly XnpCameraSensor _sensor;
        /// <summary>
        /// Kept as object and cast to the writer type on each use; null means points are not saved
        /// to a file. AssignCloudWriter sets it and TryCloseCloudWriter clears it.
        /// </summary>
        private object _cloudWriter;
        private BrasatecException _lastError;
        /// <summary>
        /// Created unsignaled, so a wait that starts before the first state change blocks until
        /// ScanningState is assigned.
        /// </summary>
        private readonly AutoResetEvent _scanResult = new AutoResetEvent(false);

        /// <summary>
        /// Passes the sensor to the base as SensorBase and keeps the typed reference for instrument
        /// calls; the connection event subscription is what lets a disconnect reset the scan state.
        /// </summary>
        public PointCloudScanner(XnpCameraSensor sensor)
            : base((SensorBase)sensor)
        {
            _sensor = sensor;
            ((SensorBase)_sensor).ConnectionStateChanged += OnConnectionStateChanged;
        }

        public override ScanState ScanningState
        {
            get { return base.ScanningState; }
            protected set
            {
                base.ScanningState = value;
                // Every state change signals the auto-reset event, so a waiter wakes once per
                // transition, including transitions back to NotScanning after a failure or a disconnect.
                this._scanResult.Set();
            }
        }

        private void OnConnectionStateChanged(object sender, ConnectionStateChangedEventArgs connectionStateEvent)
        {
            // A disconnect ends any scan in progress; the state returns to NotScanning so a new scan can
            // start after reconnecting.
            if (connectionStateEvent.ConnectionState == ConnectionState.Disconnected)
                this.ScanningState = ScanState.NotScanning;
        }

        /// <summary>
        /// Settles a finished or aborted scan: it records the error, maps the outcome mode to a
        /// state, then raises the completion event. A mode outside the three handled cases leaves
        /// the state unchanged, but the completion event still fires.
        /// </summary>
        internal void HandleScanFault(BrasatecException error, ConnectionMode cancelledState)
        {
            this._lastError = error;
            switch (cancelledState)
            {
                case ConnectionMode.Succeeded:
                    this.ScanningState = ScanState.Stopped;
                    break;
                case ConnectionMode.Cancelled:
                    this.ScanningState = ScanState.NotScanning;
                    break;
                case ConnectionMode.Failed:
                    this.ScanningState = ScanState.Error;
                    break;
            }

            this.FireScanComplete();

            // FireScanComplete settles each of the three modes above in NotScanning, so the writer
            // is closed then; it stays open only when a stop request settled the scan in Stopped.
            if (this._cloudWriter != null && this.ScanningState == ScanState.NotScanning)
                TryCloseCloudWriter();
        }

        private void AssignCloudWriter(string fileName)
        {
            // A writer an earlier scan left open (stopped, disconnected or failed at setup) is
            // closed first, so its file is finished and its handle released.
            this.TryCloseCloudWriter();
            this._cloudWriter = new RWCXWrapper.RWCXCloudWriter(fileName);
        }

        /// <summary>
        /// Disposes the writer through its Wrapper base type and clears the field, so a second call
        /// finds null and returns at once.
        /// </summary>
        private void TryCloseCloudWriter()
        {
            if (this._cloudWriter == null)
                return;
            ((RWCXWrapper.Wrapper)(RWCXWrapper.RWCXCloudWriter)this._cloudWriter).Dispose();
            this._cloudWriter = null;
        }

        /// <summary>
        /// A null or empty path means no file output for this scan, and any writer still open is
        /// closed. A non-empty path always opens a new writer in place of any earlier one.
        /// </summary>
        private void CheckScanFilePath(string scanFilePath)
        {
            if (string.IsNullOrEmpty(scanFilePath))
            {
                if (this._cloudWriter != null)
                    this.TryCloseCloudWriter();
            }
            else
                this.AssignCloudWriter(scanFilePath);
        }

        /// <summary>
        /// Occurs when some measurement data were acquired. Data is provided as a block of points.
        /// </summary>
        /// <param name="pointSet">The new dataset of scanned points.</param>
        /// <param name="format">The cartesian space that these points were expressed in.</param>
        public override void FireScanDataEvent(IEnumerable<I3DPoint> pointSet, PointFormatType format)
        {
            // Turns a lazy sequence into an array once, so the base event handlers and the file
            // writer see the same points without the source being enumerated twice; an array is
            // passed through as is.
            if (!(pointSet is I3DPoint[]))
                pointSet = Enumerable.ToArray<I3DPoint>(pointSet);
            base.FireScanDataEvent((IEnumerable<I3DPoint>)pointSet, format);
            if (this._cloudWriter != null)
                this.WriteCloudData((IEnumerable<I3DPoint>)pointSet);
        }

        /// <summary>
        /// Converts each point into one PointList entry and hands the whole block to the writer in
        /// one call.
        /// </summary>
        private void WriteCloudData(IEnumerable<I3DPoint> pointSet)
        {
            RWCXWrapper.PointList pointList = new RWCXWrapper.PointList();
            using (IEnumerator<I3DPoint> enumerator = pointSet.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    I3DPoint current = enumerator.Current;
                    // Coordinates stay 0 unless the point is a Cartesian3DPoint. Color stays pure
                    // green (0, 255, 0) unless the point carries luminance or RGB.
                    float x = 0.0f;
                    float y = 0.0f;
                    float z = 0.0f;
                    byte red = 0;
                    byte green = byte.MaxValue;
                    byte blue = 0;
                    Cartesian3DPoint cartesian3DPoint = current as Cartesian3DPoint;
                    if (cartesian3DPoint != null)
                    {
                        // Each coordinate is narrowed to float and multiplied by 1000; for example
                        // X = 0.25 is written as 250.
                        x = (float)cartesian3DPoint.X * 1000f;
                        y = (float)cartesian3DPoint.Y * 1000f;
                        z = (float)cartesian3DPoint.Z * 1000f;
                    }
                    Cartesian3DPointAndLuminance luminance = current as Cartesian3DPointAndLuminance;
                    if (luminance != null)
                    {
                        // The single luminance byte fills all three channels, so luminance 128
                        // gives (128, 128, 128).
                        red = luminance.Luminance;
                        green = luminance.Luminance;
                        blue = luminance.Luminance;
                    }
                    // Checked last, so if a point matches both this type and the luminance type,
                    // its RGB values replace the grey ones.
                    Cartesian3DPointLuminanceRgb luminanceRgb = current as Cartesian3DPointLuminanceRgb;
                    if (luminanceRgb != null)
                    {
                        red = luminanceRgb.Red;
                        green = luminanceRgb.Green;
                        blue = luminanceRgb.Blue;
                    }
                    pointList.Add(x, y, z, red, green, blue);
                }
            }
            ((RWCXWrapper.RWCXCloudWriter)this._cloudWriter).AddPointToCloud(pointList);
        }

        /// <summary>
        /// All checks run before any state change, so a rejected start leaves the state and any
        /// open writer untouched.
        /// </summary>
        private void PrepareStartScan(IScanParameter scanParameter)
        {
            this._sensor.CheckConnected();
            if (scanParameter == null)
                throw new ArgumentNullException("scanParameter");
            if (!(scanParameter is ScanParameter))
                throw new ArgumentException("Unsupported scan parameter.");
            // The tracking check asks the live instrument rather than relying on the scan state.
            if (this._sensor.Instrument.IsTracking())
                throw new NotSupportedModeException("Scanning cannot be started while tracking is active");
            // Only Scanning counts as busy here; a start from Suspended, Stopping or any other
            // state goes ahead.
            if (this.ScanningState == ScanState.Scanning)
                throw new SensorBusyException("Scanning already started!", null);
            try
            {
                // The writer is set up before the window is sent; a failure below returns the
                // state to NotScanning but does not close the writer, which the next start closes.
                this.CheckScanFilePath(scanParameter.ScanFilePath);
                this.ScanningState = ScanState.Starting;
                IFrame frame = scanParameter.Frame;
                this._sensor.CommandBegin("Start scan");
                // Each branch needs both the frame type and the matching interface, and a frame
                // that lacks that interface falls through to the invalid-frame exception. Quad
                // sends the corners as given, with upper-left as start and lower-right as stop.
                if (scanParameter.Frame.FrameType == FrameType.Quad && frame is IFrameRectangular)
                {
                    IFrameRectangular frameRectangular = (IFrameRectangular)frame;
                    this._sensor.Instrument.SetScanWindow(frameRectangular.UpperLeftCorner.HorizontalAngle, frameRectangular.UpperLeftCorner.VerticalAngle, frameRectangular.LowerRightCorner.HorizontalAngle, frameRectangular.LowerRightCorner.VerticalAngle, scanParameter.PointFormatType, scanParameter.Resolution);
                }
                else if (scanParameter.Frame.FrameType == FrameType.Ring && frame is IFrameRing)
                {
                    IFrameRing frameRing = (IFrameRing)frame;
                    // Ring covers the full horizontal circle, 0 to 2π radians, between the frame's
                    // start and stop vertical angles.
                    this._sensor.Instrument.SetScanWindow(0.0, frameRing.StartVerticalAngle, 6.2831853071795862, frameRing.StopVerticalAngle, scanParameter.PointFormatType, scanParameter.Resolution);
                }
                else if (scanParameter.Frame.FrameType == FrameType.Complete && frame is IFrameArea)
                {
                    IFrameArea frameArea = (IFrameArea)frame;
                    // Complete keeps the frame's horizontal range and spans vertical angles from 0
                    // to π.
                    this._sensor.Instrument.SetScanWindow(frameArea.StartHorizontalAngle, 0.0, frameArea.StopHorizontalAngle, 3.1415926535897931, scanParameter.PointFormatType, scanParameter.Resolution);
                }
                else if (scanParameter.Frame.FrameType == FrameType.Rectangle && frame is IFrameRectangular)
                {
                    IFrameRectangular frameRectangular = (IFrameRectangular)frame;
                    // Rectangle scans from the lower-right horizontal angle to the upper-left one,
                    // adding 2π when upper-left is the smaller so the stop lies past the start.
                    // For example, upper-left 1.0 and lower-right 2.0 give start 2.0 and stop
                    // about 7.283; upper-left 3.0 and lower-right 1.0 give start 1.0 and stop 3.0.
                    double stopHorizontalAngle = frameRectangular.UpperLeftCorner.HorizontalAngle < frameRectangular.LowerRightCorner.HorizontalAngle
                        ? frameRectangular.UpperLeftCorner.HorizontalAngle + 6.2831853071795862
                        : frameRectangular.UpperLeftCorner.HorizontalAngle;
                    this._sensor.Instrument.SetScanWindow(frameRectangular.LowerRightCorner.HorizontalAngle, frameRectangular.UpperLeftCorner.VerticalAngle, stopHorizontalAngle, frameRectangular.LowerRightCorner.VerticalAngle, scanParameter.PointFormatType, scanParameter.Resolution);
                }
                else if (scanParameter.Frame.FrameType == FrameType.Polygon && frame is IFramePolygonal)
                {
                    IFramePolygonal framePolygonal = (IFramePolygonal)frame;
                    this._sensor.Instrument.SetScanVertices(framePolygonal.VertexList, scanParameter.PointFormatType, scanParameter.Resolution);
                }
                else if (scanParameter.Frame.FrameType == FrameType.Contoured && frame is IFramePlanar)
                {
                    IFramePlanar framePlanar = (IFramePlanar)frame;
                    // Contoured frames must also implement IFramePolygonal, or the cast throws and
                    // the catch below restores NotScanning. Unlike Polygon, the vertices go to
                    // SetScanPolygon rather than SetScanVertices.
                    this._sensor.Instrument.SetScanPolygon(((IFramePolygonal)framePlanar).VertexList, scanParameter.PointFormatType, scanParameter.Resolution);
                }
                else if (scanParameter.Frame.FrameType == FrameType.Dome && frame is IFrameDome)
                {
                    IFrameDome frameDome = (IFrameDome)frame;
                    // Dome and Full both cover the full horizontal circle starting from vertical
                    // 0. Dome stops at the frame's vertical angle and Full at its maximum vertical
                    // limit.
                    this._sensor.Instrument.SetScanWindow(0.0, 0.0, 6.2831853071795862, frameDome.VerticalAngle, scanParameter.PointFormatType, scanParameter.Resolution);
                }
                else if (scanParameter.Frame.FrameType == FrameType.Full && frame is IFrameFull)
                {
                    IFrameFull frameFull = (IFrameFull)frame;
                    this._sensor.Instrument.SetScanWindow(0.0, 0.0, 6.2831853071795862, ((IFrameVerticalLimits)frameFull).VerticalLimitMax, scanParameter.PointFormatType, scanParameter.Resolution);
                }
                else
                {
                    throw new Exception("Invalid scan frame!");
                }
            }
            catch
            {
                // Restores NotScanning so a failed setup does not block later scans, then rethrows the
                // original exception.
                this.ScanningState = ScanState.NotScanning;
                throw;
            }
            finally
            {
                // CommandEnd runs on both the success and the failure path, pairing the
                // CommandBegin above.
                this._sensor.CommandEnd();
            }
            // Scanning is set only after the window has been sent and the command has ended.
            this.ScanningState = ScanState.Scanning;
        }

        /// <summary>
        /// Lets other code in the assembly set the state directly; each call also signals
        /// _scanResult through the overriding setter.
        /// </summary>
        internal void SetScanState(ScanState state)
        {
            this.ScanningState = state;
        }

        /// <summary>
        /// Resume reloads the scan file name on the instrument, between the Resuming and Scanning
        /// states.
        /// </summary>
        private void PrepareResumeScan()
        {
            this._sensor.CheckConnected();
            if (this.ScanningState == ScanState.Scanning)
                throw new SensorBusyException("Scan task already in progress.", null);
            // Only a paused scan is resumed; in any other state besides Scanning this is a
            // silent no-op.
            if (this.ScanningState != ScanState.Suspended)
                return;
            try
            {
                this.ScanningState = ScanState.Resuming;
                this._sensor.CommandBegin("Resume scan");
                this._sensor.Instrument.LoadScanFileName();
            }
            catch
            {
                // On failure the state returns to Suspended, not NotScanning, so the resume can be tried
                // again.
                this.ScanningState = ScanState.Suspended;
                throw;
            }
            finally
            {
                this._sensor.CommandEnd();
            }
            this.ScanningState = ScanState.Scanning;
        }
        
        /// <summary>
        /// Validation, window setup and state changes all happen in PrepareStartScan, and its
        /// exceptions reach the caller unchanged.
        /// </summary>
        public override void StartScan(IScanParameter scanParameter)
        {
            this.PrepareStartScan(scanParameter);
        }

        /// <summary>
        /// Asks the instrument to stop; the scan settles in Stopped when its complete event arrives.
        /// </summary>
        public override void StopScan()
        {
            this._sensor.CheckConnected();
            // There is no state check here: Stopping is set from any state before the stop request
            // is sent.
            this.ScanningState = ScanState.Stopping;
            this._sensor.Instrument.StopScanning();
        }

        /// <summary>
        /// Only a running scan is suspended; from any other state the call returns without change
        /// after the connection check.
        /// </summary>
        public override void SuspendScan()
        {
            this._sensor.CheckConnected();
            if (this.ScanningState != ScanState.Scanning)
                return;
            this.ScanningState = ScanState.Suspending;
            try
            {
                // The status query is the only instrument call in this method; if it throws, the
                // state goes back to Scanning and the exception propagates.
                this._sensor.Instrument.QueryStatus();
            }
            catch
            {
                this.ScanningState = ScanState.Scanning;
                throw;
            }
            this.ScanningState = ScanState.Suspended;
        }

        public override void ResumeScan()
        {
            this.PrepareResumeScan();
        }

        public override IScanParameter CreateScanParameter()
        {
            // The new parameter carries this scanner and the instrument's cross and long tilt
            // offsets as read at creation time.
            return new ScanParameter(this, this._sensor.Instrument.CrossTiltOffset,
                this._sensor.Instrument.LongTiltOffset);
        }

        internal IScanEstimate EstimateScan(IFrame frame, IScanResolution resolution)
        {
            this._sensor.CheckConnected();
            // While the state is not NotScanning, the last estimate is reused instead of querying the
            // instrument.
            if (this.LatestScanEstimate != null && this.ScanningState != ScanState.NotScanning)
                return this.LatestScanEstimate;
            // The horizontal-cover flag is true only for Rectangle frames; every other frame type
            // is estimated with it false.
            bool hzCover = frame.FrameType == FrameType.Rectangle;
            return this._sensor.Instrument.EstimateScan(frame, resolution, hzCover);
        }
    }
}
