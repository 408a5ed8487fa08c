using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.Driver.MockBase;
using Brimeto.Brasatec.Driver.MockBase.Features;
using Brimeto.Brasatec.DriverCommon.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Joystick;
using Brimeto.Brasatec.Interfaces.Power;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Scanner.Points;
using Brimeto.Brasatec.Interfaces.SensorProperties;
using Brimeto.Brasatec.Interfaces.Tilt;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Point;
using Brimeto.Brasatec.Interfaces.Utilities.Types;
using Xunit;

namespace Instruments.Tests
{
    /// <summary>
    /// 006, the mock scanner. The driver is made the way DriverManagerBase makes it once its licence
    /// check has passed (non-public constructor, null licence: "BrimetoMockScanner" is not exempt and
    /// the licensing stand-in refuses), then CreateSensor and connect over loopback settings.
    /// MockSensor.CreateInterfaces asks the driver's licence for advanced total-station use; with no
    /// licence that check throws, so the sensor offers nothing and the features are built here
    /// exactly as CreateInterfaces builds them, from the sensor.
    /// </summary>
    public class MockScannerTests : IDisposable
    {
        /// <summary>
        /// The driver and the scan controller are both taken from this assembly by reflection.
        /// </summary>
        private static readonly Assembly ScannerAssembly = Assembly.Load("Brimeto.Brasatec.Driver.MockScanner");
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(15);
        private readonly IDriver _driver;
        private readonly MockSensorBase _sensor;
        private readonly IBrasatecScanner _scanner;
        /// <summary>
        /// Subscribed before any test step runs, these queues hold every state, data block and
        /// progress event in order.
        /// </summary>
        private readonly BlockingCollection<ScanState> _states = new BlockingCollection<ScanState>();
        private readonly BlockingCollection<I3DPoint[]> _blocks = new BlockingCollection<I3DPoint[]>();
        private readonly BlockingCollection<ScanProgressEventArgs> _progress = new BlockingCollection<ScanProgressEventArgs>();

        public MockScannerTests()
        {
            // Exactly one type in the assembly must carry SensorDriverAttribute, or setup fails.
            var driverType = ScannerAssembly.GetTypes().Single(t => t.IsDefined(typeof(SensorDriverAttribute), false));
            var constructor = driverType.GetConstructors(BindingFlags.Instance | BindingFlags.NonPublic)
                .Single(c => c.GetParameters().Select(p => p.ParameterType).SequenceEqual(new[] { typeof(IApplicationLicense) }));
            _driver = (IDriver)constructor.Invoke(new object[] { null });
            _sensor = (MockSensorBase)_driver.CreateSensor();
            var ip = (IConnectionParameterIPSettings)_sensor.CreateConnectionParameter(ConnectionParameterType.Ip);
            ip.Host = IPAddress.Loopback.ToString();
            _sensor.EndConnect(_sensor.BeginConnect(new ConnectionSettings(ConnectionType.Tcp, new[] { ip }), null));

            // The controller is built straight from the sensor, because the sensor itself offers
            // no interface without a licence.
            _scanner = (IBrasatecScanner)Activator.CreateInstance(ScannerAssembly.GetType("MockScanner.ScanController"), _sensor);
            _scanner.ScanStateChanged += (s, e) => _states.Add(e.ScanState);
            _scanner.ScanData += (s, e) => _blocks.Add(e.PointSet.ToArray());
            _scanner.ScanProgress += (s, e) => _progress.Add(e);
        }

        public void Dispose() => _driver.Dispose();

        /// <summary>
        /// Takes and drops queued states up to and including the one wanted, so a later WaitFor
        /// only sees newer states. Each take may wait the full 15 s.
        /// </summary>
        private void WaitFor(ScanState state)
        {
            while (_states.TryTake(out var next, Wait))
            {
                if (next == state)
                {
                    return;
                }
            }

            Assert.Fail("No " + state + ", state is " + _scanner.ScanningState);
        }

        private I3DPoint[] NextBlock()
        {
            Assert.True(_blocks.TryTake(out var block, Wait), "no scan data");
            return block;
        }

        /// <summary>
        /// Sets both angles to the same interval and returns the same instance. The cast throws for
        /// any resolution that is not angular.
        /// </summary>
        private static IScanParameter WithInterval(IScanParameter parameter, double interval)
        {
            ((IResolutionAngular)parameter.Resolution).IntervalInRadian = new SphericalAngles(interval, interval);
            return parameter;
        }

        [Fact]
        public void Sensor_OffersNoInterfaceWithoutLicence()
        {
            Assert.ThrowsAny<Exception>(() => _sensor.GetInterface<IBrasatecScanner>());
        }

        [Fact]
        public void SharedFeatures_RunOnTheScannerSimulator()
        {
            var properties = new BrasatecSensorProperties(_sensor);
            var power = new BrasatecPower(_sensor);
            var joystick = new BrasatecJoystick(_sensor);
            var tilt = new BrasatecTilt(_sensor);

            Assert.Equal("Mock", properties.GetProperty(SensorPropertyType.Name).Value);
            Assert.Equal("Internal A", ((IInternalBattery)power.CurrentPowerSource).Name);
            Assert.Equal(TiltState.Steady, tilt.GetTilt().State);
            joystick.StartJoystick(joystick.CreateTurn(JoystickTurnType.VariableDirection));
            Assert.Equal(TurningState.Turning, joystick.TurningState);
            joystick.StopJoystick();
            Assert.Equal(TurningState.Stopped, joystick.TurningState);
        }

        [Fact]
        public void ScanParameter_OffersAngularResolutionThreeFramesAndTwoPointFormats()
        {
            var parameter = _scanner.CreateScanParameter();

            Assert.Equal(new[] { ResolutionType.Angular }, parameter.ListAllScanResolutionTypes());
            var resolution = Assert.IsAssignableFrom<IResolutionAngular>(parameter.Resolution);
            // The default resolution interval is 0.001 rad.
            Assert.Equal(0.001, resolution.IntervalInRadian.HorizontalAngle);
            Assert.Equal(new[] { FrameType.Null, FrameType.Rectangular, FrameType.Polygonal }, parameter.ListAllFrameTypes());
            var nullFrame = Assert.IsAssignableFrom<IFrameRectangular>(parameter.Frame);
            // The null frame spans π/6 ≈ 0.5236 rad.
            Assert.Equal(Math.PI / 6, nullFrame.HorizontalSpan, 12);
            parameter.Frame = parameter.CreateScanFrame(FrameType.Rectangular);
            Assert.Equal(FrameType.Rectangular, parameter.Frame.FrameType);
            parameter.Frame = parameter.CreateScanFrame(FrameType.Polygonal);
            Assert.Equal(FrameType.Polygonal, parameter.Frame.FrameType);
            Assert.Equal(new[] { PointFormatType.Raw, PointFormatType.Concurrent }, parameter.ListAllPointFormatTypes());
            parameter.PointFormatType = PointFormatType.Concurrent;
            Assert.Equal(PointFormatType.Concurrent, parameter.PointFormatType);
        }

        [Fact]
        public void EstimateScan_CountsThePointsOfTheFrameAtTheResolution()
        {
            var parameter = _scanner.CreateScanParameter();

            var estimate = parameter.EndEstimateScan(parameter.BeginEstimateScan(null, null));
            // 0.5236 rad / 0.001 rad gives 523 points per axis. The predicted time is 273529
            // points at 40000 per second plus 0.2 s ≈ 7.04 s, to the millisecond.
            Assert.Equal(523 * 523, estimate.PointsNumberPredicted);
            Assert.Equal(TimeSpan.FromSeconds(523 * 523 / 40000.0 + 0.2).TotalMilliseconds, estimate.TimeEstimate.PredictedDuration.TotalMilliseconds, 0);

            var polygon = (IFramePolygonal)parameter.CreateScanFrame(FrameType.Polygonal);
            polygon.VertexList = new[] { new HaVaAngles(0.5, 0.5), new HaVaAngles(1.0, 0.5), new HaVaAngles(1.0, 1.0) };
            parameter.Frame = polygon;
            // The triangle's bounding box is 0.5 rad on each axis; at 1/64 rad that is 32 points
            // per axis, so the count follows the box, not the triangle's area.
            Assert.Equal(32 * 32, WithInterval(parameter, 1.0 / 64).EstimateScan().PointsNumberPredicted);
        }

        [Fact]
        public void StartScan_RunsToCompletionWithDataAndProgress()
        {
            var parameter = WithInterval(_scanner.CreateScanParameter(), 0.025);
            parameter.PointFormatType = PointFormatType.Concurrent;

            _scanner.StartScan(parameter);
            WaitFor(ScanState.NotScanning);

            var points = NextBlock();
            // π/6 / 0.025 ≈ 20.9 gives 20 points per axis, and the whole scan comes in one block.
            Assert.Equal(20 * 20, points.Length);
            Assert.All(points, p =>
            {
                var point = Assert.IsType<Cartesian3DPointAndLuminance>(p);
                // Every point lies 150 to 160 from the origin.
                Assert.InRange(Math.Sqrt(point.X * point.X + point.Y * point.Y + point.Z * point.Z), 150, 160);
            });
            // The first progress event taken already reports completion.
            Assert.True(_progress.TryTake(out var progress));
            Assert.Equal(1.0, progress.Percentage);
            Assert.Equal(400, progress.ScanEstimate.PointsNumberScanned);
            Assert.Empty(_blocks);
        }

        [Fact]
        public void SuspendScan_HoldsTheDataUntilResumed()
        {
            _scanner.StartScan(_scanner.CreateScanParameter());
            NextBlock();

            _scanner.SuspendScan();
            WaitFor(ScanState.Suspended);
            // Blocks sent before the suspend took effect are drained, so the next check sees only
            // data arriving while suspended.
            while (_blocks.TryTake(out _))
            {
            }

            Thread.Sleep(700);
            Assert.Empty(_blocks);
            _scanner.ResumeScan();
            NextBlock();
            _scanner.SuspendScan();
            WaitFor(ScanState.Suspended);
            _scanner.StopScan();
            WaitFor(ScanState.Stopped);
        }

        [Fact]
        public void StopScan_EndsTheScanAndANewOneStarts()
        {
            _scanner.StartScan(_scanner.CreateScanParameter());
            NextBlock();

            _scanner.StopScan();
            WaitFor(ScanState.Stopped);
            // Last reads without removing. The remaining count shows the scan stopped partway: at
            // least 1 point and at most the full 523 × 523 frame.
            Assert.InRange(_progress.Last().ScanEstimate.PointsNumberRemaining, 1, 523 * 523);

            var watch = Stopwatch.StartNew();
            _scanner.StartScan(WithInterval(_scanner.CreateScanParameter(), 0.025));
            WaitFor(ScanState.NotScanning);
            // The elapsed time reported for the second scan cannot exceed the time measured around
            // it, so it cannot carry over from the stopped scan.
            Assert.InRange(_progress.Last().ScanEstimate.TimeEstimate.TimeElapsed, TimeSpan.Zero, watch.Elapsed);
        }

        [Fact]
        public void ScanParameter_RefusesFramesAndResolutionsTheMockHasNot()
        {
            var parameter = _scanner.CreateScanParameter();

            Assert.Throws<ArgumentException>(() => parameter.CreateScanFrame(FrameType.Dome));
            Assert.Throws<ArgumentException>(() => parameter.Frame = new FrameRing(0, Math.PI));
            Assert.Throws<ArgumentException>(() => parameter.CreateScanResolution(ResolutionType.Spatial));
            // The mock refuses a 0.05 rad interval although it accepts 0.025.
            Assert.Throws<ArgumentOutOfRangeException>(() => WithInterval(parameter, 0.05));
            Assert.Throws<ArgumentException>(() => parameter.PointFormatType = PointFormatType.Cartesian3DPointLuminanceRgb);
        }

        [Fact]
        public void StopAndResume_WhileIdle()
        {
            // Stopping while idle neither throws nor raises a state change, as the empty queue
            // below shows.
            _scanner.StopScan();
            Assert.Throws<NotSupportedModeException>(() => _scanner.ResumeScan());

            Assert.Equal(ScanState.NotScanning, _scanner.ScanningState);
            Assert.Empty(_states);
        }
    }
}
