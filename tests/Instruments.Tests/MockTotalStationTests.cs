using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.Driver.MockTotalStation;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.Debug;
using Brimeto.Brasatec.Interfaces.Joystick;
using Brimeto.Brasatec.Interfaces.Power;
using Brimeto.Brasatec.Interfaces.SensorProperties;
using Brimeto.Brasatec.Interfaces.Servo;
using Brimeto.Brasatec.Interfaces.StatusLight;
using Brimeto.Brasatec.Interfaces.Tilt;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;
using Xunit;
using OperationCanceledException = Brimeto.Brasatec.OperationCanceledException;

namespace Instruments.Tests
{
    /// <summary>
    /// 004 + 007, the mock total station, joined as the program joins it: the driver is made the way
    /// DriverManagerBase makes it once its licence check has passed (non-public constructor, null
    /// licence), then CreateSensor, connect over loopback settings, GetInterface.
    /// </summary>
    public class MockTotalStationTests : IDisposable
    {
        private readonly IDriver _driver;
        private readonly ISensor _sensor;

        public MockTotalStationTests()
        {
            // Exactly one non-public constructor may take a single IApplicationLicense; Single
            // throws if there are none or several, so a changed signature fails here first.
            var constructor = typeof(MockDriver).GetConstructors(BindingFlags.Instance | BindingFlags.NonPublic)
                .Single(c => c.GetParameters().Select(p => p.ParameterType).SequenceEqual(new[] { typeof(IApplicationLicense) }));
            // The licence argument is null, so the driver is built as it is once the licence check
            // has passed.
            _driver = (IDriver)constructor.Invoke(new object[] { null });
            // xUnit builds a new instance for each test, so every test gets its own driver and
            // sensor, and Dispose tears them down.
            _sensor = _driver.CreateSensor();
        }

        public void Dispose() => _driver.Dispose();

        /// <summary>
        /// Connects at most once per sensor; later calls reuse the connection and only fetch the
        /// interface.
        /// </summary>
        private T Connected<T>() where T : class, IBrasatecInterface
        {
            if (_sensor.ConnectionState != ConnectionState.Connected)
            {
                var ip = (IConnectionParameterIPSettings)_sensor.CreateConnectionParameter(ConnectionParameterType.Ip);
                ip.Host = IPAddress.Loopback.ToString();
                ip.Port = 5555;
                // EndConnect blocks until BeginConnect finishes, so the interface is usable on
                // return.
                _sensor.EndConnect(_sensor.BeginConnect(new ConnectionSettings(ConnectionType.NetworkUDP, new[] { ip }), null));
            }

            return _sensor.GetInterface<T>();
        }

        /// <summary>
        /// Angles only, so this call never waits for a distance.
        /// </summary>
        private static void Measure(IBrasatecMeasurement measurement) => measurement.Measure(new MeasurementSettings(MeasurementType.Angles));

        [Fact]
        public void Measure_GivesTheDistanceOnlyWhenAsked()
        {
            var measurement = Connected<IBrasatecMeasurement>();

            var full = measurement.Measure(new MeasurementSettings(MeasurementType.AnglesAndDistance));
            var angles = measurement.Measure(new MeasurementSettings(MeasurementType.Angles));

            Assert.True(full.HasObservation<IAngleObservation>());
            Assert.InRange(full.GetObservation<IDistanceObservation>().SlopeDistance, 7.5, 12.5);
            Assert.True(angles.HasObservation<IAngleObservation>());
            Assert.False(angles.HasObservation<IDistanceObservation>());
            // Measure is blocking, so the state must be back to idle once it returns.
            Assert.Equal(MeasurementState.NotMeasuring, measurement.MeasurementState);
        }

        [Fact]
        public void IdleAngles_LieNearTheStartDirection()
        {
            var angles = Connected<IBrasatecIdleAngles>().GetIdleAngles();

            Assert.InRange(angles.HorizontalAngle, -0.05, 0.05);
            // The start direction is horizontal 0 and vertical π/2, each within 0.05 rad.
            Assert.InRange(angles.VerticalAngle, Math.PI / 2 - 0.05, Math.PI / 2 + 0.05);
        }

        [Fact]
        public void TurnTo_ReachesTheAngles()
        {
            var servo = Connected<IBrasatecServo>();
            var parameter = (ITurnToParameterAngle)servo.CreateTurnToParameter(TurnToParameterType.Angle);
            parameter.Angles = new SphericalAngles(0.5, 1.2);

            servo.TurnTo(parameter);

            var angles = Connected<IBrasatecIdleAngles>().GetIdleAngles();
            // Compared to 3 decimal places, so the turn may stop within about 0.0005 rad of the
            // target.
            Assert.Equal(0.5, angles.HorizontalAngle, 3);
            Assert.Equal(1.2, angles.VerticalAngle, 3);
            Assert.Equal(TurnToState.Stopped, servo.TurnToState);
        }

        [Fact]
        public void IdleAnglesStream_FollowsATurnUntilStopped()
        {
            var idle = Connected<IBrasatecIdleAngles>();
            var servo = Connected<IBrasatecServo>();
            var parameter = (ITurnToParameterAngle)servo.CreateTurnToParameter(TurnToParameterType.Angle);
            // Horizontal target is 60 gon in radians (π rad = 200 gon), 60·π/200 ≈ 0.9425.
            parameter.Angles = new SphericalAngles(60 * Math.PI / 200, Math.PI / 2);
            SphericalAngles streamed = null;
            var count = 0;
            // Handlers run on the simulator's timer thread, so the count is bumped atomically.
            idle.IdleAnglesChanged += (s, e) => { streamed = e.Angles; Interlocked.Increment(ref count); };

            idle.StartStreamingIdleAngles();
            servo.TurnTo(parameter);

            // Streamed angles must reach the target within 1e-3 rad before the 10 s timeout.
            Assert.True(SpinWait.SpinUntil(() => streamed != null && Math.Abs(streamed.HorizontalAngle - 60 * Math.PI / 200) < 1e-3, 10000));
            idle.StopStreamingIdleAngles();
            // Subscribed only after the stop, so each release marks a tick that began after
            // streaming ended.
            var ticks = new SemaphoreSlim(0);
            ((MockSensor)_sensor).Simulator.TimerTicks += (s, e) => ticks.Release();
            Assert.True(ticks.Wait(10000)); // one whole tick after the stop: no delivery is in flight
            // The count is read only after a whole tick, so a delivery already under way cannot
            // land after the snapshot.
            var delivered = count;
            // Two more ticks with no new delivery show that the stream has really stopped.
            Assert.True(ticks.Wait(10000) && ticks.Wait(10000));
            Assert.Equal(delivered, count);
        }

        [Fact]
        public void ChangeFace_GoesFromFace1ToFace2()
        {
            var face = Connected<IBrasatecFace>();
            Assert.Equal(InstrumentFace.Face1, face.GetFace());

            face.ChangeFace();

            Assert.Equal(InstrumentFace.Face2, face.GetFace());
        }

        [Fact]
        public void Joystick_TurnsUntilStopped()
        {
            var joystick = Connected<IBrasatecJoystick>();
            var idle = Connected<IBrasatecIdleAngles>();
            var turn = (IJoystickTurnVariableDirection)joystick.CreateTurn(JoystickTurnType.VariableDirection);
            // Only the horizontal speed is set, so only the horizontal angle is expected to move.
            turn.HorizontalSpeed = 0.1;

            joystick.StartJoystick(turn);
            Assert.Equal(TurningState.Turning, joystick.TurningState);
            // At 0.1 speed for 1.2 s, the horizontal angle should have moved past the 0.05 checked
            // below.
            Thread.Sleep(1200);
            joystick.StopJoystick();
            var stopped = idle.GetIdleAngles().HorizontalAngle;
            // The angle must hold still for a second after StopJoystick, to 3 decimals.
            Thread.Sleep(1000);

            Assert.Equal(TurningState.Stopped, joystick.TurningState);
            Assert.True(stopped > 0.05);
            Assert.Equal(stopped, idle.GetIdleAngles().HorizontalAngle, 3);
        }

        [Fact]
        public void Search_FindsTheAdvancedPrism()
        {
            var targets = Connected<IBrasatecTargets>();
            targets.SetTarget(targets.CreateTarget(TargetType.PrismAdvanced));
            var search = Connected<IBrasatecSearch>();

            // Search blocks until it ends, so the state is already final when it returns.
            search.Search(search.CreateParameter(SearchParameterType.RelativeAngles));

            Assert.Equal(SearchState.Completed, search.SearchState);
            Assert.Equal(TargetState.Ready, ((IPrismAdvancedTarget)targets.GetTarget()).State);
        }

        [Fact]
        public void HorizontalSearch_KeepsTheVerticalAngle()
        {
            var targets = Connected<IBrasatecTargets>();
            targets.SetTarget(targets.CreateTarget(TargetType.PrismAdvanced));
            var search = Connected<IBrasatecSearch>();

            search.Search(search.CreateParameter(SearchParameterType.HorizontalAngle));

            // The vertical angle stays at the π/2 start direction within 0.05 rad.
            Assert.InRange(Connected<IBrasatecIdleAngles>().GetIdleAngles().VerticalAngle, Math.PI / 2 - 0.05, Math.PI / 2 + 0.05);
        }

        [Fact]
        public void Tracking_RaisesObservationsUntilStopped()
        {
            var tracking = Connected<IBrasatecTracking>();
            var distances = new ConcurrentQueue<double>();
            // Raised on another thread, so the distances go into a concurrent queue.
            tracking.NewTrackingObservations += (s, e) => distances.Enqueue(e.GetMeasurement().GetObservation<IDistanceObservation>().SlopeDistance);

            tracking.StartTracking(TrackingMode.TwentyHz);
            Assert.Equal(TrackingState.Tracking, tracking.TrackingState);
            Thread.Sleep(1000);
            tracking.StopTracking();

            Assert.Equal(TrackingState.NotTracking, tracking.TrackingState);
            Assert.NotEmpty(distances);
            // Tracking distances are checked against their own range, apart from the range used
            // for single measurements.
            Assert.All(distances, d => Assert.InRange(d, 100.0, 110.0));
        }

        [Fact]
        public void Targets_AreSetAndAnAutolockPrismBecomesReady()
        {
            var targets = Connected<IBrasatecTargets>();
            foreach (var type in new[] { TargetType.DirectReflex, TargetType.Prism })
            {
                targets.SetTarget(targets.CreateTarget(type));
                Assert.Equal(type, targets.GetTarget().TargetType);
            }

            var prism = (IPrismAdvancedTarget)targets.CreateTarget(TargetType.PrismAdvanced);
            prism.WorkingMode = WorkingMode.Autolock;
            targets.SetTarget(prism);
            // With Autolock, SetTarget leaves the prism Busy at once; it turns Ready later on its
            // own.
            Assert.Equal(TargetState.Busy, prism.State);

            Assert.True(SpinWait.SpinUntil(() => prism.State == TargetState.Ready, 5000));
            // The target that becomes ready is the same object that was set, not a copy.
            Assert.Same(prism, targets.GetTarget());
        }

        [Fact]
        public void Tilt_IsSteadyStreamsAndTheCompensatorSwitches()
        {
            var tilt = Connected<IBrasatecTilt>();
            var level = tilt.GetTilt();
            Assert.Equal(TiltState.Steady, level.State);
            // 0.15° in radians is 0.15/180·π ≈ 0.002618; the 1e-6 allows for rounding.
            Assert.InRange(Math.Abs(level.Trunnion), 0.0, 0.15 / 180 * Math.PI + 1e-6);
            Assert.InRange(Math.Abs(level.Sighting), 0.0, 0.15 / 180 * Math.PI + 1e-6);

            var changes = 0;
            tilt.TiltChanged += (s, e) => Interlocked.Increment(ref changes);
            tilt.StartStreamingTiltValues();
            Assert.Equal(StreamingState.Streaming, tilt.StreamingState);
            // Long enough for at least one timer tick to raise TiltChanged.
            Thread.Sleep(1200);
            tilt.StopStreamingTiltValues();
            Assert.Equal(StreamingState.Stopped, tilt.StreamingState);
            Assert.True(changes > 0);

            var compensator = Connected<IBrasatecTiltCompensator>();
            compensator.EnableCompensator();
            Assert.True(compensator.IsCompensatorEnabled);
        }

        [Fact]
        public void Environment_TemperaturePressureAndPpmParameters()
        {
            Assert.InRange(Connected<IBrasatecTemperature>().GetTemperature(), 19.0, 21.0);
            Assert.InRange(Connected<IBrasatecPressure>().GetPressure(), 950.0, 1050.0);
            var ppm = Connected<IBrasatecPpmCorrectionParameter>();
            Assert.Equal(80.123, ppm.CarrierWaveLength);
            Assert.Equal(270.1, ppm.RefractiveIndex);
        }

        [Fact]
        public void Power_DrainsTheFirstBatteryEachTick()
        {
            var power = Connected<IBrasatecPower>();
            var batteries = power.GetPowerSources<IInternalBattery>().ToList();
            Assert.Equal(2, batteries.Count);
            Assert.Same(batteries[0], power.CurrentPowerSource);

            // Slightly more than a second; afterwards the first battery must read 90–99 and the
            // second must be untouched at 100.
            Thread.Sleep(1200);

            Assert.InRange(batteries[0].Level, 90, 99);
            Assert.Equal(100, batteries[1].Level);
        }

        [Fact]
        public void SensorProperties_NameTheMock()
        {
            var properties = Connected<IBrasatecSensorProperties>();

            Assert.Equal("Mock", properties.GetProperty(SensorPropertyType.Name).Value);
            Assert.Equal("0815", properties.GetProperty(SensorPropertyType.SerialNumber).Value);
        }

        [Fact]
        public void Settings_StatusLightTrackLightReticleFocusAndAngleOffsetAreKept()
        {
            var statusLight = Connected<IBrasatecStatusLight>();
            var configuration = new[] { statusLight.CreateStatusLightConfiguration(StatusLightType.Laser) };
            statusLight.SetStatusLightConfiguration(configuration);
            // The configuration array is kept by reference, not copied.
            Assert.Same(configuration, statusLight.GetStatusLightConfiguration());

            var trackLight = Connected<IBrasatecTrackLight>();
            trackLight.SetTrackLightState(TrackLightState.Off);
            Assert.Equal(TrackLightState.Off, trackLight.GetTrackLightState());

            var reticle = Connected<IBrasatecReticle>();
            reticle.SetReticleBrightness(100);
            Assert.Equal(100, reticle.GetReticleBrightness());

            Connected<IBrasatecServoFocus>().SetFocusDistance(12.5);

            var adjustment = Connected<IBrasatecHorizontalAngleAdjustment>();
            adjustment.SetHorizontalAngleOffset(0.25);
            Assert.Equal(0.25, adjustment.GetHorizontalAngleOffset());
        }

        [Fact]
        public void AutolockCalibration_RunsItsStepsAndGivesNoCollimationError()
        {
            var calibration = Connected<IBrasatecCalibration>().GetCalibration(CalibrationTypeTotalStation.Autolock);
            var changes = 0;
            calibration.CalibrationStepChanged += (s, e) => Interlocked.Increment(ref changes);

            // Runs on a worker thread, because RunCalibrationBlocking waits for each step to be
            // confirmed.
            var run = Task.Run(() => calibration.RunCalibrationBlocking(Enumerable.Empty<ICalibrationParameter>()));
            foreach (var step in calibration.Steps)
            {
                // The IsCompleted check stops the wait early if the run has already ended, so a
                // finished run does not cost 20 s per step.
                Assert.True(SpinWait.SpinUntil(() => step.State == CalibrationState.WaitingForInput || run.IsCompleted, 20000));
                step.Confirm();
            }
            run.Wait();

            var error = calibration.Step6Results.GetCalibrationResult(CalibrationResultTypeTotalStation.CollimationError);
            Assert.Equal(0.0, error.HorizontalAngle);
            Assert.Equal(0.0, error.VerticalAngle);
            Assert.True(changes > 0);
            // The calibration leaves the instrument in Face2.
            Assert.Equal(InstrumentFace.Face2, Connected<IBrasatecFace>().GetFace());
        }

        [Fact]
        public void DebugProcedures_GreetAndHoldTheSensorBusyUntilReleased()
        {
            var debug = Connected<IBrasatecDebugProcedures>();
            var output = new Output();
            debug.SetOutputWriter(output);

            // Together, the first two procedures write the first two expected lines, "Hello World"
            // and the no-parameter message.
            foreach (var procedure in debug.ListSupportedProcedures().Take(2))
            {
                debug.ExecuteProcedure(procedure);
            }

            debug.ExecuteProcedure(debug.GetWellKnownProcedure(WellKnownDebugProcedure.Busy));
            // While Busy is in effect, even a plain angle measurement is refused.
            Assert.Throws<SensorBusyException>(() => Measure(Connected<IBrasatecMeasurement>()));
            debug.ExecuteProcedure(debug.GetWellKnownProcedure(WellKnownDebugProcedure.Release));
            Measure(Connected<IBrasatecMeasurement>());

            // The output order must match the order of the calls, including the greetings.
            Assert.Equal(new[] { "Hello World", "There is no parameter (as expected).", "Sensor is busy now.", "Sensor is no longer busy now." }, output.Lines);
        }

        [Fact]
        public void CallBeforeConnect_IsRefused()
        {
            // GetInterface works before connecting; only the calls on the interface are refused.
            Assert.Throws<NotConnectedException>(() => Measure(_sensor.GetInterface<IBrasatecMeasurement>()));
            Assert.Throws<NotConnectedException>(() => _sensor.GetInterface<IBrasatecFace>().GetFace());
        }

        [Fact]
        public async Task CancelledMeasurement_Throws()
        {
            var measurement = Connected<IBrasatecMeasurement>();
            var run = Task.Run(() => measurement.Measure(new MeasurementSettings(MeasurementType.AnglesAndDistance)));
            // The result of the wait is ignored; the sleep gives the measurement time to get under
            // way before the cancel.
            SpinWait.SpinUntil(() => measurement.MeasurementState == MeasurementState.Measuring, 2000);
            Thread.Sleep(50);

            measurement.CancelMeasure();

            await Assert.ThrowsAsync<OperationCanceledException>(() => run);
            Assert.Equal(MeasurementState.NotMeasuring, measurement.MeasurementState);
        }

        [Fact]
        public async Task CancelledSearch_ThrowsAndCompletes()
        {
            var targets = Connected<IBrasatecTargets>();
            targets.SetTarget(targets.CreateTarget(TargetType.PrismAdvanced));
            var search = Connected<IBrasatecSearch>();
            var parameter = (ISearchParameterRelativeAngles)search.CreateParameter(SearchParameterType.RelativeAngles);
            // Half a radian in each direction, so the search is still busy when the cancel
            // arrives.
            parameter.HorizontalAngle = 0.5;
            parameter.VerticalAngle = 0.5;
            var run = Task.Run(() => search.Search(parameter));
            SpinWait.SpinUntil(() => search.SearchState == SearchState.Busy, 2000);

            search.CancelSearch();

            await Assert.ThrowsAsync<OperationCanceledException>(() => run);
            // A cancelled search ends in Completed, not in a separate cancelled state.
            Assert.Equal(SearchState.Completed, search.SearchState);
        }

        [Fact]
        public void UnsupportedTargetsAndMeasurementTypes_AreRefused()
        {
            var targets = Connected<IBrasatecTargets>();
            Assert.Throws<ArgumentException>(() => targets.CreateTarget(TargetType.PrismFinelock));
            targets.SetTarget(targets.CreateTarget(TargetType.DirectReflex));
            var search = Connected<IBrasatecSearch>();
            // A direct-reflex target refuses search with WorkingModeException rather than
            // ArgumentException.
            Assert.Throws<WorkingModeException>(() => search.Search(search.CreateParameter(SearchParameterType.RelativeAngles)));

            var measurement = Connected<IBrasatecMeasurement>();
            // The mock refuses this cast MeasurementType value.
            Assert.Throws<ArgumentException>(() => measurement.Measure(new MeasurementSettings((MeasurementType)7)));
            Assert.Throws<ArgumentOutOfRangeException>(() => Connected<IBrasatecServoFocus>().SetFocusDistance(0));
            // 100 is accepted (see the settings test); 101 is just past the range.
            Assert.Throws<ArgumentOutOfRangeException>(() => Connected<IBrasatecReticle>().SetReticleBrightness(101));
        }

        private class Output : IDebugOutputWriter
        {
            public List<string> Lines { get; } = new List<string>();

            public void WriteLine(string format, params object[] args) => Lines.Add(string.Format(format, args));
        }
    }
}
