using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Scanner.Points;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Point;
using Brimeto.Brasatec.Interfaces.Utilities.Time;
using Brimeto.Brasatec.Interfaces.Utilities.Types;

namespace MockScanner
{
    /// <summary>
    ///     This class maintains the state machine of the scanner.
    /// </summary>
    internal class ScanController : BrasatecScannerBase
    {
        /// <summary>
        ///     The maximum number of points posted in one batch.
        /// </summary>
        private const int c_MaxPointsPerArray = 10000;

        /// <summary>
        ///     The default distance of the points from the scanning center.
        /// </summary>
        private double _distance = 150;

        /// <summary>
        ///     The total points to be scanned.
        /// </summary>
        private int _estimatedPoints;

        /// <summary>
        ///     The total time to be spent on the scanning.
        /// </summary>
        private TimeSpan _estimatedTime = TimeSpan.Zero;

        /// <summary>
        ///     The end horizontal angle of the scanning frame.
        /// </summary>
        private double _horizontalEnd;

        /// <summary>
        ///     The horizontal resolution of the scanning.
        /// </summary>
        private double _horizontalResolution;

        /// <summary>
        ///     The start horizontal angle of the scanning frame.
        /// </summary>
        private double _horizontalStart;

        /// <summary>
        ///     The scanner sensor.
        /// </summary>
        private readonly MockSensor _mockScanner;

        /// <summary>
        ///     The parameter may be used to ba parameters of a specified format for the point.
        /// </summary>
        private PointFormatType _pointFormatType;

        /// <summary>
        ///     The point frame type, freestanding or total.
        /// </summary>
        private FrameType _pointFrameType;

        /// <summary>
        ///     The event signalled when the scanning has been suspended.
        /// </summary>
        private readonly AutoResetEvent _scanSuspended = new AutoResetEvent(false);

        /// <summary>
        ///     The elapsed time of the scanning. 
        /// </summary>
        private TimeSpan _scanningTime = TimeSpan.Zero;

        /// <summary>
        ///     The vertical end angle of the scanning frame.
        /// </summary>
        private double _verticalEnd;

        /// <summary>
        ///     The vertical resolution of the frame.
        /// </summary>
        private double _verticalResolution;

        /// <summary>
        ///     The start vertical angle of the scanning frame.
        /// </summary>
        private double _verticalStart;

        /// <summary>
        ///     The elapsed number of points scanned.
        /// </summary>
        private int _scannedPoints;

        /// <summary>
        ///     The mark to indicate scanning required for exit.
        /// </summary>
        private bool _stopRequired;

        /// <summary>
        ///     The mark to indicate for scanning suspend.
        /// </summary>
        private bool _suspendRequired;

        /// <summary>
        ///     Measures the elapsed time of the scanning.
        /// </summary>
        private readonly Stopwatch _scanningTimer;

        /// <summary>
        ///     Initializes a new instance of the ScanController class.
        /// </summary>
        /// <param name="device">
        ///     A reference to the low-level device.
        /// </param>
        public ScanController(MockSensor device)
            : base(device)
        {
            _mockScanner = device;
            _scanningTimer = new Stopwatch();
        }

        /// <summary>
        ///     Judges the scanning state to determine whether it is possible to process chain-call.
        /// </summary>
        /// <exception cref="SensorBusyException">
        ///     Scanner busy.
        /// </exception>
        private void CallStateCheck()
        {
            // Transitional states reject every call with SensorBusyException. The stable states
            // fall through so that each caller's own switch decides.
            switch (ScanningState)
            {
                case ScanState.Scanning:
                case ScanState.ScanningSuspended:
                    return;

                case ScanState.ScanningStartRequired:
                case ScanState.ScanningSuspendRequired:
                case ScanState.ScanningStopRequired:
                case ScanState.ScanningStopping:
                    throw new SensorBusyException(string.Format("Task {0} already performing", ScanningState));

                default:
                    return;
            }
        }

        /// <summary>
        ///     Refer to <see cref="BrasatecScannerBase.StartScan(IScanParameter)"/>.
        /// </summary>
        /// <exception cref="NotConnectedException">
        ///     Device is not connected.
        /// </exception>
        /// <exception cref="SensorBusyException">
        ///     Scanner busy.
        /// </exception>
        public override void StartScan(IScanParameter scanParameter)
        {
            if (scanParameter == null)
            {
                throw new ArgumentNullException("scanParameter");
            }

            var startScanParameters = scanParameter as MockScanParameters;
            if (startScanParameters == null)
            {
                throw new ArgumentException("Unsupported scan parameter found.");
            }

            if (!_mockScanner.IsSensorConnected)
            {
                throw new NotConnectedException();
            }

            CallStateCheck();

            // Starting from a suspended scan begins a new scan, recalculating the parameters and
            // resetting the point count, rather than continuing the suspended one.
            switch (ScanningState)
            {
                case ScanState.NoScanning:
                case ScanState.Stopped:
                case ScanState.ScanningSuspended:
                    BeginScan(scanParameter);
                    return;

                // The base moves a scan that has posted data on to WaitingForStopConfirmation; it
                // still runs.
                case ScanState.Scanning:
                case ScanState.WaitingForStopConfirmation:
                    throw new SensorBusyException("Scan task already in progress.");
            }
        }

        /// <summary>
        ///     Refer to <see cref="BrasatecScannerBase.StopScan"/>.
        /// </summary>
        /// <exception cref="NotConnectedException">
        ///     Device is not connected.
        /// </exception>
        /// <exception cref="SensorBusyException">
        ///     Scanner busy.
        /// </exception>
        public override void StopScan()
        {
            if (!_mockScanner.IsSensorConnected)
            {
                throw new NotConnectedException();
            }

            CallStateCheck();

            switch (ScanningState)
            {
                case ScanState.Scanning:
                case ScanState.WaitingForStopConfirmation:
                    Close();
                    break;

                case ScanState.ScanningSuspended:
                    StopSuspendedScan();
                    break;
            }
        }

        /// <summary>
        ///     Refer to <see cref="BrasatecScannerBase.SuspendScan"/>.
        /// </summary>
        /// <exception cref="NotConnectedException">
        ///     Device is not connected.
        /// </exception>
        /// <exception cref="SensorBusyException">
        ///     Scanner busy.
        /// </exception>
        /// <exception cref="BrasatecException">
        ///     Cannot suspend scanning.
        /// </exception>
        public override void SuspendScan()
        {
            if (!_mockScanner.IsSensorConnected)
            {
                throw new NotConnectedException();
            }

            CallStateCheck();

            switch (ScanningState)
            {
                case ScanState.Scanning:
                case ScanState.WaitingForStopConfirmation:
                    Suspend();
                    break;

                case ScanState.NoScanning:
                case ScanState.ScanningSuspended:
                case ScanState.ScanningStopRequired:
                case ScanState.ScanningStopping:
                    return;
            }
        }

        /// <summary>
        ///     Refer to <see cref="BrasatecScannerBase.ResumeScan"/>.
        /// </summary>
        /// <exception cref="NotConnectedException">
        ///     Device is not connected.
        /// </exception>
        /// <exception cref="NotSupportedModeException">
        ///     Currently mo scan started or suspended.
        /// </exception>
        /// <exception cref="SensorBusyException">
        ///     Scanner busy.
        /// </exception>
        public override void ResumeScan()
        {
            if (!_mockScanner.IsSensorConnected)
            {
                throw new NotConnectedException();
            }

            CallStateCheck();

            switch (ScanningState)
            {
                case ScanState.NoScanning:
                case ScanState.Stopped:
                    throw new NotSupportedModeException("No scan running");

                case ScanState.ScanningStopRequired:
                    return;

                case ScanState.Scanning:
                case ScanState.WaitingForStopConfirmation:
                case ScanState.ScanningSuspendRequired:
                case ScanState.ScanningStopping:
                    throw new SensorBusyException("Scan task already in progress.");

                case ScanState.ScanningSuspended:
                    BeginResume();
                    break;
            }
        }

        /// <summary>
        ///     Refer to <see cref="BrasatecScannerBase.CreateScanParameter"/>.
        /// </summary>
        public override IScanParameter CreateScanParameter()
        {
            return new MockScanParameters(_mockScanner);
        }

        /// <summary>
        ///     Estimates the number of points and the duration of a scan.
        /// </summary>
        /// <exception cref="ArgumentNullException">
        ///     <paramref name="resolution"/> and/or <paramref name="frame"/> is null.
        /// </exception>
        /// <exception cref="BrasatecException">
        ///     Scan frame or scan resolution is not available.
        /// </exception>
        public static IScanEstimate EstimateScan(IFrame frame, IScanResolution resolution)
        {
            TimeSpan time;
            int points;

            if (frame == null)
            {
                throw new ArgumentNullException("frame");
            }

            if (resolution == null)
            {
                throw new ArgumentNullException("resolution");
            }

            IFrameRectangular boundingFrame = null;
            var bounds = frame as IFrameBounds;
            if (bounds != null)
            {
                boundingFrame = bounds.BoundingFrame;
            }

            if (boundingFrame == null)
            {
                throw new BrasatecException("Invalid scan frame.", 0);
            }

            var angularResolution = resolution as ResolutionAngular;
            if (angularResolution != null)
            {
                var interval = angularResolution.IntervalInRadian;

                // Each axis count is truncated separately, and the duration is the count at 40000
                // points per second plus a fixed 200 ms. For example, 40000 points give 1.2 s.
                points = (int)(boundingFrame.HorizontalSpan / interval.HorizontalAngle)
                         * (int)(boundingFrame.VerticalSpan / interval.VerticalAngle);
                time = TimeSpan.FromSeconds(points / 40000.0);
                time = time.Add(TimeSpan.FromMilliseconds(200));

                // angular resolution
                return new ScanEstimate(time, points);
            }

            var spatialResolution = resolution as ResolutionSpatial;
            if (spatialResolution != null)
            {
                var interval = spatialResolution.IntervalInMeter;

                // The spans are divided directly by the metre interval and the product is
                // truncated once. This differs from CalculateScanParameters, which first converts
                // the interval to an angle through the distance.
                points = (int)(boundingFrame.HorizontalSpan / interval
                         * boundingFrame.VerticalSpan / interval);
                time = TimeSpan.FromSeconds(points / 40000.0);
                time = time.Add(TimeSpan.FromMilliseconds(200));

                // spatial resolution
                return new ScanEstimate(time, points);
            }

            var timeBased = resolution as ResolutionTimeBased;
            if (timeBased == null)
            {
                throw new BrasatecException("Invalid scan resolution.", 0);
            }

            var timeLimit = timeBased.TimeLimit;

            // time based. Actual time of scan is just a little bit longer than the specified.
            time = TimeSpan.FromSeconds(((new Random()).NextDouble() / 2.0 + 1.0) * timeLimit.TotalSeconds);

            points = (int)(time.TotalSeconds * 40000.0);

            time = time.Add(TimeSpan.FromMilliseconds(200));

            return new ScanEstimate(time, points);
        }

        /// <summary>
        ///     Calculates the scan parameters and starts the scanning on a background task.
        /// </summary>
        /// <param name="scanParameter">
        ///     An instance of <see cref="IScanParameter"/> for scanning execution.
        /// </param>
        private void BeginScan(IScanParameter scanParameter)
        {
            // The parameters are validated and stored on the calling thread, so invalid input
            // throws to the caller before any background task starts.
            CalculateScanParameters(scanParameter);
            ScanningState = ScanState.ScanningStartRequired;
            Task.Run(new Action(StartScanInternal));
        }

        /// <summary>
        ///     Resumes the scanning on a background task.
        /// </summary>
        private void BeginResume()
        {
            Task.Run(new Action(ResumeScanInternal));
        }

        /// <summary>
        ///     Requires the scanning to suspend and waits until it is suspended.
        /// </summary>
        /// <exception cref="SensorBusyException">
        ///     Scanner busy.
        /// </exception>
        /// <exception cref="BrasatecException">
        ///     The scan could not be suspended in time.
        /// </exception>
        private void Suspend()
        {
            if (_stopRequired)
            {
                throw new SensorBusyException("Stop already required.");
            }

            if (_suspendRequired)
            {
                throw new SensorBusyException("Suspended already required.");
            }

            _suspendRequired = true;

            // The event is cleared before waiting so that a signal left over from an earlier
            // suspend cannot end this wait early. The scan loop sets the event once it has posted
            // its batch and stopped, and the wait gives up after 10 s.
            _scanSuspended.Reset();

            if (!_scanSuspended.WaitOne(10000))
            {
                throw new BrasatecException("Failed to suspend the scan.", 0);
            }
        }

        /// <summary>
        ///     Close the scanner.
        /// </summary>
        /// <exception cref="SensorBusyException">
        ///     Scanner busy.
        /// </exception>
        private void Close()
        {
            if (_stopRequired)
            {
                throw new SensorBusyException("Stop already required.");
            }

            if (_suspendRequired)
            {
                throw new SensorBusyException("Suspended already required.");
            }

            // The loop notices the flag at its next point, posts what it has, and then completes.
            ScanningState = ScanState.ScanningStopping;
            _stopRequired = true;
        }

        /// <summary>
        ///     Stops a suspended scan.
        /// </summary>
        private void StopSuspendedScan()
        {
            // No background task is running while suspended, so the parameters are cleared and
            // completion is signalled directly.
            ScanningState = ScanState.ScanningStopping;
            ResetScanParameters();
            FireScanComplete();
        }

        /// <summary>
        ///     Resets the calculated scan parameters.
        /// </summary>
        private void ResetScanParameters()
        {
            _horizontalStart = 0;
            _horizontalResolution = 0;
            _horizontalEnd = 0;
            _verticalStart = 0;
            _verticalResolution = 0;
            _verticalEnd = 0;
            _pointFormatType = PointFormatType.Original;
            _pointFrameType = default(FrameType);
            _estimatedPoints = 0;
            _estimatedTime = TimeSpan.Zero;
        }

        /// <summary>
        ///     Calculate the key scan parameters based on the scan frame and 
        ///     scan resolution, then save them.
        /// </summary>
        /// <param name="scanParameter">
        ///     An instance of <see cref="IScanParameter"/> for scanning execution.
        /// </param>
        /// <exception cref="ArgumentOutOfRangeException">
        ///     Scanning parameters out of range.
        /// </exception>
        private void CalculateScanParameters(IScanParameter scanParameter)
        {
            IFrameRectangular boundingFrame = null;

            var bounds = scanParameter.Frame as IFrameBounds;
            if (bounds != null)
            {
                boundingFrame = bounds.BoundingFrame;
            }

            if (boundingFrame == null)
            {
                throw new ArgumentOutOfRangeException("scanParameter", "Invalid scan frame.");
            }

            _horizontalStart = Math.Min(boundingFrame.UpperLeftCorner.HorizontalAngle,
                boundingFrame.LowerRightCorner.HorizontalAngle);

            _horizontalEnd = Math.Max(boundingFrame.UpperLeftCorner.HorizontalAngle,
                boundingFrame.LowerRightCorner.HorizontalAngle);

            _verticalStart = Math.Min(boundingFrame.UpperLeftCorner.VerticalAngle,
                boundingFrame.LowerRightCorner.VerticalAngle);

            // The vertical angle might be off the range only when at border. No pre-check.
            _verticalEnd = Math.Max(boundingFrame.UpperLeftCorner.VerticalAngle,
                boundingFrame.LowerRightCorner.VerticalAngle);

            // A horizontal span wider than a full turn of 2π is rejected before any frame-type
            // conversion.
            if ((_horizontalEnd - _horizontalStart) > (2 * Math.PI))
            {
                throw new ArgumentOutOfRangeException("scanParameter", "Horizontal span bigger than pi.");
            }

            _pointFrameType = boundingFrame.FrameType;

            // Convert back.
            if (_pointFrameType == FrameType.Total)
            {
                // A total frame wraps through zero, so the sweep runs from the larger angle up
                // past 2π. For example, corners at 0.5 and 5.5 rad give a start of 5.5 and an end
                // of 0.5 + 2π ≈ 6.783, which is a span of about 1.283 rad.
                var tmp = _horizontalStart;
                _horizontalStart = _horizontalEnd;
                _horizontalEnd = tmp + 2 * Math.PI;
            }

            _horizontalResolution = _verticalResolution = 0;
            var angularResolution = scanParameter.Resolution as ResolutionAngular;
            if (angularResolution != null)
            {
                _horizontalResolution = angularResolution.IntervalInRadian.HorizontalAngle;
                _verticalResolution = angularResolution.IntervalInRadian.VerticalAngle;
            }
            else
            {
                var spatialResolution = scanParameter.Resolution as ResolutionSpatial;
                if (spatialResolution != null)
                {
                    // A spatial interval in metres becomes an angle by dividing it by the point
                    // distance. For example, 0.15 m at 150 m gives 0.001 rad. This uses _distance
                    // as it stands, before PerformScanningInternal picks a new distance for the
                    // scan.
                    _horizontalResolution = spatialResolution.IntervalInMeter / _distance;
                    _verticalResolution = spatialResolution.IntervalInMeter / _distance;
                }
                else
                {
                    var timeBased = scanParameter.Resolution as ResolutionTimeBased;
                    if (timeBased == null)
                    {
                        throw new ArgumentOutOfRangeException("scanParameter", "Invalid resolution");
                    }

                    var time = timeBased.TimeLimit;
                    double totalPoints = time.TotalSeconds * 40000.0;

                    // A zero time limit would make the interval below divide by zero, so it is
                    // rejected.
                    if (Math.Abs(totalPoints) < 0.00001)
                    {
                        throw new ArgumentOutOfRangeException("scanParameter", "Invalid time based resolution.");
                    }

                    // The interval is the side of a square cell such that the frame area divided
                    // by the cell area equals totalPoints. For example, spans of 1 × 0.5 rad over
                    // 10 s give 400000 points and sqrt(0.5 / 400000) ≈ 0.00112 rad.
                    double interval = Math.Sqrt(boundingFrame.HorizontalSpan * boundingFrame.VerticalSpan
                                                / totalPoints);

                    _horizontalResolution = _verticalResolution = interval;
                }
            }

            // A zero step would keep the scan loops from advancing, so any resolution that comes
            // out near zero is refused.
            if (Math.Abs(_horizontalResolution - 0) < 0.000001 ||
                Math.Abs(_verticalResolution - 0) < 0.000001)
            {
                throw new ArgumentOutOfRangeException("scanParameter", "Invalid resolution.");
            }

            _pointFormatType = scanParameter.PointFormatType;

            // Each axis count is truncated before multiplying. For example, spans of 1.0 and 0.5
            // rad at 0.003 rad give 333 × 166 = 55278 points. The time assumes 40000 points per
            // second.
            _estimatedPoints = (int)((_horizontalEnd - _horizontalStart) / _horizontalResolution) *
                               (int)((_verticalEnd - _verticalStart) / _verticalResolution);
            _estimatedTime = TimeSpan.FromSeconds(_estimatedPoints / 40000.0);
        }

        /// <summary>
        ///     Implementation of the main process of scanning.
        /// </summary>
        /// <param name="recalculateDistance">
        ///     A value indicating whether a new scan starts, so that the scanned points are reset
        ///     and the scanning distance is recalculated.
        /// </param>
        private void PerformScanningInternal(bool recalculateDistance)
        {
            // The flags are cleared here so that a request left over from the previous run does
            // not end this one at its first point.
            ScanningState = ScanState.Scanning;
            _stopRequired = false;
            _suspendRequired = false;

            if (recalculateDistance)
            {
                _scannedPoints = 0;
                _scanningTimer.Reset();
                RecalculateDistance();
            }

            // Stopwatch.Start continues from the elapsed time already accumulated, so after a
            // resume the scanning time includes the time before the suspend.
            _scanningTimer.Start();

            Cartesian3DPoint[] points =
                _pointFormatType == PointFormatType.Original
                    ? new Cartesian3DPoint[c_MaxPointsPerArray]
                    : new Cartesian3DPointAndLuminance[c_MaxPointsPerArray];
            int currentMemberIndex = 0;

            // The outer loop sweeps columns of horizontal angle and the inner loop sweeps the
            // vertical angle within each column. Both stop one resolution step short of the end
            // angle, so a span smaller than one step yields no points at all.
            for (double i = _horizontalStart; i <= _horizontalEnd - _horizontalResolution; i += _horizontalResolution)
            {
                for (double j = _verticalStart; j <= _verticalEnd - _verticalResolution; j += _verticalResolution)
                {
                    // This is a synthetic luminance derived from the two angles. For example, i =
                    // 0.5 and j = 1.0 give 500 % 255 = 245.
                    var luminance = (byte)((i * j * 1000) % 255);

                    // j is measured from the z axis and i from the y axis. The point lies on a
                    // sphere of radius _distance, so z = d·cos j and the xy-plane radius is d·sin
                    // j.
                    double xy = _distance * Math.Sin(j);
                    var point = new Cartesian3DPoint(xy * Math.Sin(i), xy * Math.Cos(i),
                        _distance * Math.Cos(j));
                    points[currentMemberIndex] = _pointFormatType == PointFormatType.Original
                        ? point
                        : new Cartesian3DPointAndLuminance(point, luminance);
                    ++currentMemberIndex;

                    ++_scannedPoints;

                    // The flags are read once per point so that the decision to post and the stop
                    // or suspend branches below act on the same values, even if another thread
                    // changes the fields in between.
                    bool stopRequired = _stopRequired;
                    bool suspendRequired = _suspendRequired;

                    // Post the points when the array is full or a stop or suspend is required.
                    if (currentMemberIndex != c_MaxPointsPerArray &&
                        !(stopRequired || suspendRequired))
                    {
                        continue;
                    }

                    _scanningTime = _scanningTimer.Elapsed;

                    // Update array to its actual size if it was the last loop.
                    if (currentMemberIndex < c_MaxPointsPerArray)
                    {
                        // Listeners receive the array as posted, so a batch cut short by a stop or
                        // suspend is trimmed to the entries actually filled.
                        Array.Resize(ref points, currentMemberIndex);
                    }

                    // invoke event
                    SaveDataAndUpdateStatus(points);

                    // reset the pointarray
                    currentMemberIndex = 0;
                    // A fresh array is allocated after every post instead of reusing the old one,
                    // because the posted array has been handed to the scan data event.
                    points = _pointFormatType == PointFormatType.Original
                        ? new Cartesian3DPoint[c_MaxPointsPerArray]
                        : new Cartesian3DPointAndLuminance[c_MaxPointsPerArray];

                    // Delay and wait Scanned Points Status Update event processed
                    Task.Delay(TimeSpan.FromMilliseconds(300)).Wait();

                    if (stopRequired)
                    {
                        _scanningTimer.Stop();
                        FireScanComplete();
                        return;
                    }

                    if (!suspendRequired)
                    {
                        continue;
                    }

                    // Only the horizontal start is kept. A resume re-enters the loop at the column
                    // where the suspend was seen and sweeps that column again from _verticalStart.
                    _horizontalStart = i;

                    _scanningTimer.Stop();

                    _scanSuspended.Set();

                    ScanningState = ScanState.ScanningSuspendRequired;

                    ScanningState = ScanState.ScanningSuspended;
                    return;

                }
            }

            // After the last point, the flags are checked again after 250 ms, since a stop or
            // suspend may arrive after the final point was generated.
            Task.Delay(TimeSpan.FromMilliseconds(250)).Wait();

            if (_stopRequired)
            {
                _scanningTimer.Stop();
                ScanningState = ScanState.ScanningStopping;
                FireScanComplete();
                return;
            }

            if (_suspendRequired)
            {
                _scanningTimer.Stop();
                _scanSuspended.Set();
                ScanningState = ScanState.ScanningSuspendRequired;
                ScanningState = ScanState.ScanningSuspended;
                return;
            }

            _scanningTimer.Stop();

            _scanningTime = _scanningTimer.Elapsed;

            // The remaining partial batch is posted, if there is one, before completion is
            // signalled.
            if (currentMemberIndex > 0)
            {
                if (currentMemberIndex < c_MaxPointsPerArray)
                {
                    Array.Resize(ref points, currentMemberIndex);
                }

                SaveDataAndUpdateStatus(points);
            }

            FireScanComplete();
        }

        /// <summary>
        ///     Invoke events to post the scan results and status update.
        /// </summary>
        private void SaveDataAndUpdateStatus(IEnumerable<I3DPoint> points)
        {
            // The count is capped at 100 % because the loop bounds can produce more points than
            // the truncated estimate.
            double percentage = (double)_scannedPoints / _estimatedPoints;
            if (percentage > 1.0)
            {
                percentage = 1.0;
            }

            var estimate = new ScanEstimate(
                new TimeEstimate(_scanningTime, _estimatedTime.Subtract(_scanningTime),
                    _estimatedTime), _scannedPoints,
                _estimatedPoints - _scannedPoints, _estimatedPoints);

            // The input is reused when it is already an array, so it is copied only when it is
            // not.
            var typedPoints = points as I3DPoint[];
            typedPoints = typedPoints != null ? typedPoints : points.ToArray();

            // fire the events
            FireScanDataEvent(typedPoints, _pointFormatType);
            FireScanStatusUpdateEvent(estimate, percentage);
        }

        /// <summary>
        ///     Recalculate the mocking data at a new distance.
        /// </summary>
        private void RecalculateDistance()
        {
            // Each new scan uses a random distance between 150 and 160.
            _distance = 150 + new Random().NextDouble() * 10;
        }

        #region delegate to BrasatecScanThread

        /// <summary>
        ///     The invoker to <see cref="PerformScanningInternal(Boolean)"/>.
        /// </summary>
        private void StartScanInternal()
        {
            PerformScanningInternal(true);
        }

        /// <summary>
        ///     The invoker to <see cref="PerformScanningInternal(Boolean)"/> to resume.
        /// </summary>
        private void ResumeScanInternal()
        {
            PerformScanningInternal(false);
        }

        #endregion
    }
}
