using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using App.Variables;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.Core;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision;
using Brimeto.Brasatec.DriverManagement;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.Joystick;
using Brimeto.Brasatec.Interfaces.Power;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Servo;
using Brimeto.Brasatec.Interfaces.StatusLight;
using Brimeto.Brasatec.Interfaces.Tilt;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.Vision.Calibration;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;
using Brimeto.Brasatec.Interfaces.Vision.Property;
using Brimeto.Core.Battery;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.FileTransfer;
using Brimeto.Core.InstrumentConnect;
using Brimeto.Core.Supervisor;
using Brimeto.Core.XnpProtocol;
using Brimeto.Sally.CameraS;
using Brimeto.Types;
using Xunit;

namespace Instruments.Tests
{
    /// <summary>
    /// 009, the SX-series driver, joined as the program joins it: the driver is made the way
    /// DriverManagerBase makes it once its licence check has passed (non-public constructor, null
    /// licence), and its sensor connects over the XNP link to the instrument stand-in on loopback.
    /// The stand-in reports the simulator capability, so every feature interface is added, and ends
    /// each command the driver waits on with its completion event.
    /// </summary>
    [Collection("XNP registry")]
    public class SxSeriesTests : IDisposable
    {
        private readonly XnpInstrument.XnpInstrument _instrument = new XnpInstrument.XnpInstrument(0, typeof(SxSeriesDriver).Assembly);
        private readonly IDriver _driver;
        private readonly ISensor _sensor;

        public SxSeriesTests()
        {
            _instrument.SetAnswer(typeof(GetCapabilitiesEx_Response), RequestStatus.Ok, new GetCapabilitiesEx_Response(new[] { new CapabilityV2 { Id = (ushort)5031 } }));
            _instrument.SetFollowingEvent(typeof(Prepare_Response), new PrepareComplete_Event { ClientId = "SXSeries BRASATEC driver", CurrentState = StateId.Run });
            _instrument.SetAnswer(typeof(GetInstrumentLimitsV2Response2), RequestStatus.Ok, new Body(w => { foreach (double limit in new[] { Math.PI, Math.PI, Math.PI, 0, 0.5, 0 }) new TD64(limit).ToBinaryStream(w); }));
            _instrument.SetFollowingEvent(typeof(StartInstrumentStatusResponse2), new InstrumentStatusEvent2 { Flags = (ushort)10132, Status = (short)215 });
            var constructor = typeof(SxSeriesDriver).GetConstructors(BindingFlags.Instance | BindingFlags.NonPublic)
                .Single(c => c.GetParameters().Select(p => p.ParameterType).SequenceEqual(new[] { typeof(IApplicationLicense) }));
            _driver = (IDriver)constructor.Invoke(new object[] { null });
            _sensor = _driver.CreateSensor();
        }

        public void Dispose()
        {
            _driver.Dispose();
            _instrument.Dispose();
        }

        private T Connected<T>() where T : class, IBrasatecInterface
        {
            if (_sensor.ConnectionState != ConnectionState.Connected)
            {
                var ip = (IConnectionParameterIPSettings)_sensor.CreateConnectionParameter(ConnectionParameterType.Ip);
                ip.Host = IPAddress.Loopback.ToString();
                ip.Port = _instrument.Port;
                _sensor.EndConnect(_sensor.BeginConnect(new ConnectionSettings(ConnectionType.Tcp, new[] { ip }), null));
            }

            return _sensor.GetInterface<T>();
        }

        /// <summary>A measurement of the instrument, angles in radians, distance in millimetres.</summary>
        private static DeviceSnapshot Snapshot(double horizontal, double vertical, uint distance)
        {
            return new DeviceSnapshot(TargetMeasureState.a, 1, new TSyncTime(), TrackingMode2.a, new ModeSettingValue(SelectionMode.a, distance),
                new OperatingModeValue(OperatingMode.Unknown, horizontal, vertical), new StatusRecord2(), new RangeValue());
        }

        /// <summary>Sends the event until the call waiting for it ends.</summary>
        private void SendUntilDone(Task call, Brimeto.Types.Devices.DeviceFuncBase deviceEvent)
        {
            while (!call.Wait(100))
            {
                _instrument.SendEvent(0, deviceEvent, 0);
            }
        }

        /// <summary>Runs the calibration to its end, confirming each step once it waits for input.</summary>
        private static void ConfirmEachStep(CalibrationContainer calibration, ICalibrationParameter[] parameters, Action<ICalibrationStep> beforeConfirm)
        {
            var run = Task.Run(() => calibration.RunCalibrationBlocking(parameters));
            foreach (var step in calibration.Steps)
            {
                Assert.True(SpinWait.SpinUntil(() => step.State == CalibrationState.WaitingForInput || run.IsCompleted, 20000));
                beforeConfirm(step);
                step.Confirm();
            }

            Assert.True(run.Wait(20000));
        }

        [Fact]
        public void DriverIsRegisteredBehindTheLicenceCheck()
        {
            var ex = Assert.Throws<LicenseException>(() => new DriverManager(new Isv()).RegisterDriverAssembly(typeof(SxSeriesDriver).Assembly));
            Assert.Equal("No license found for driver Brimeto SX-Series Driver", ex.Message);
        }

        [Fact]
        public void Connect_AddsTheReportedFeaturesAndReadsTheInstrumentState()
        {
            Assert.NotNull(Connected<IBrasatecServo>());
            Assert.Equal(ConnectionState.Connected, _sensor.ConnectionState);
            Assert.NotNull(_sensor.GetInterface<IBrasatecScanner>());
            Assert.Equal(new[] { CameraInformation.Overview, CameraInformation.Tele, CameraInformation.Panorama, CameraInformation.Plummet, CameraInformation.Default }, _sensor.GetInterface<IBrasatecVision>().ListAvailableCameras());
            Assert.Equal(1013.2, _sensor.GetInterface<IBrasatecPressure>().GetPressure(), 6);
            Assert.Equal(21.5, _sensor.GetInterface<IBrasatecTemperature>().GetTemperature(), 6);
        }

        [Fact]
        public void Connect_SucceedsWhileTheInstrumentIsBusy()
        {
            _instrument.SetAnswer(typeof(StartInstrumentStatusResponse2), RequestStatus.InstrumentBusy, new GenericError(2, "Busy"));

            Assert.NotNull(Connected<IBrasatecPressure>());
            Assert.Equal(ConnectionState.Connected, _sensor.ConnectionState);
        }

        [Fact]
        public void Power_AnUnpluggedSupplyIsDisconnectedAndNoLongerTheSource()
        {
            var power = Connected<IBrasatecPower>();
            var external = power.GetPowerSources<IExternalPower>().Single();
            _instrument.SendEvent(0xFFFF, new PowerChanged_Event(new BatteryStatus { AcLine = Ac.Online }), 0);
            Assert.True(SpinWait.SpinUntil(() => power.CurrentPowerSource == external, 5000));

            _instrument.SendEvent(0xFFFF, new PowerChanged_Event(new BatteryStatus { AcLine = Ac.Offline }), 0);

            Assert.True(SpinWait.SpinUntil(() => external.State == ExternalPowerState.Disconnected && power.CurrentPowerSource != external, 5000));
        }

        [Fact]
        public void CapabilitiesChanged_AfterABatteryReportTheyAreReadAgain()
        {
            var power = Connected<IBrasatecPower>();
            var reported = new ManualResetEventSlim();
            power.CurrentPowerSourceChanged += (s, e) => reported.Set();
            _instrument.SendEvent(0xFFFF, new PowerChanged_Event(new BatteryStatus()), 0);
            Assert.True(reported.Wait(5000));
            var read = _instrument.Received<GetCapabilitiesV2_Request>();

            _instrument.SendEvent(0xFFFF, new Server_Event(ServerEventReason.CapabilitiesChanged), 0);

            Assert.True(SpinWait.SpinUntil(() => _instrument.Received<GetCapabilitiesV2_Request>() != read, 5000));
        }

        [Fact]
        public void Measure_GivesTheAnglesAndTheDistanceTheInstrumentMeasured()
        {
            _instrument.SetFollowingEvent(typeof(MeasureResponse2), new MeasureCompleteEvent2 { Payload = Snapshot(1.0, 1.5, 12345) });
            var targets = Connected<IBrasatecTargets>();
            targets.SetTarget(targets.CreateTarget(TargetType.Prism));

            var measurement = Connected<IBrasatecMeasurement>().Measure(new MeasurementSettings(MeasurementType.AnglesAndDistance));

            Assert.Equal(1.0, measurement.GetObservation<IAngleObservation>().Angles.HorizontalAngle, 9);
            Assert.Equal(1.5, measurement.GetObservation<IAngleObservation>().Angles.VerticalAngle, 9);
            Assert.Equal(12.345, measurement.GetObservation<IDistanceObservation>().SlopeDistance, 9);
        }

        [Fact]
        public void Tracking_PublishesTheStreamedMeasurementsUntilStopped()
        {
            var targets = Connected<IBrasatecTargets>();
            targets.SetTarget(targets.CreateTarget(TargetType.Prism));
            var tracking = Connected<IBrasatecTracking>();
            var received = new ManualResetEventSlim();
            IObservationContainer observations = null;
            tracking.NewTrackingObservations += (s, e) => { observations = e.GetMeasurement(); received.Set(); };

            tracking.StartTracking(TrackingMode.TenHz);
            _instrument.SendEvent(0, new TrackingEvent2 { Payload = new DeviceSummary(1, new TSyncTime(), TrackingMode2.a, new ModeSettingValue(SelectionMode.a, 2000), new OperatingModeValue(OperatingMode.Unknown, 0.5, 1.25), new StatusRecord2()) }, 0);

            Assert.True(received.Wait(5000));
            Assert.Equal(2.0, observations.GetObservation<IDistanceObservation>().SlopeDistance, 9);
            tracking.StopTracking();
            Assert.Equal(TrackingState.NotTracking, tracking.TrackingState);
        }

        [Fact]
        public void TurnTo_WaitsUntilTheInstrumentHasTurned()
        {
            _instrument.SetFollowingEvent(typeof(TurnToResponse2), new TurnToCompleteEvent2());
            var servo = Connected<IBrasatecServo>();
            var parameter = (ITurnToParameterAngle)servo.CreateTurnToParameter(TurnToParameterType.Angle);
            parameter.Angles = new SphericalAngles(1.0, 1.4);

            servo.TurnTo(new TurnToSettings(parameter));

            Assert.Equal(TurnToState.Finished, servo.TurnToState);
        }

        [Fact]
        public void ChangeFace_TurnsAndTheStreamedVerticalAngleTellsTheFace()
        {
            _instrument.SetFollowingEvent(typeof(ChangeFaceResponse2), new ChangeFaceCompleteEvent2());
            var face = Connected<IBrasatecFace>();
            Assert.Equal(InstrumentFace.Face1, face.GetFace());

            face.ChangeFace();
            _instrument.SendEvent(0, new MeasureUpdateEvent2 { Payload = Snapshot(0.0, 4.5, 0) }, 0);

            Assert.True(SpinWait.SpinUntil(() => face.GetFace() == InstrumentFace.Face2, 5000));
        }

        [Fact]
        public void Tilt_IsReadFromTheBubbleTiltTheInstrumentSends()
        {
            var tilt = Connected<IBrasatecTilt>();
            LevelTilt level = null;
            var read = Task.Run(() => level = tilt.GetTilt());

            SendUntilDone(read, new BubbleTiltUpdateEvent2 { Tilt = new StatusRecord2 { Kind = TiltStatus.a, First = 0.001, Second = -0.002 } });

            Assert.Equal(TiltState.Ok, level.State);
            Assert.Equal(0.001, level.Trunnion, 9);
            Assert.Equal(-0.002, level.Sighting, 9);
        }

        [Fact]
        public void Search_EndsWhenTheInstrumentHasFoundTheTarget()
        {
            _instrument.SetFollowingEvent(typeof(StartSearchRelativeResponse), new SearchCompleteEvent());
            var search = Connected<IBrasatecSearch>();

            search.Search(search.CreateParameter(SearchParameterType.RelativeAngles));

            Assert.Equal(SearchState.Completed, search.SearchState);
        }

        [Fact]
        public void Targets_TheInstrumentsActiveTargetIsReadAtConnect()
        {
            _instrument.SetAnswer(typeof(GetActiveTargetResponse), RequestStatus.Ok, new GetActiveTargetResponse { ActiveTarget = ActiveTargetKind.c });
            _instrument.SetAnswer(typeof(GetDrTargetResponse), RequestStatus.Ok, new GetDrTargetResponse { Target = new DeviceStateValue { State = DeviceState.b } });

            var target = Assert.IsAssignableFrom<IDirectReflexTarget>(Connected<IBrasatecTargets>().GetTarget());

            Assert.True(target.UseLaserPointer);
        }

        [Fact]
        public void StatusLight_KeepsTheStateItWasSetTo()
        {
            var statusLight = Connected<IBrasatecStatusLight>();
            var configuration = statusLight.CreateStatusLightConfiguration(StatusLightType.InternalLight);
            configuration.LightState = StatusLightState.Blink;

            statusLight.SetStatusLightConfiguration(new[] { configuration });

            Assert.Equal(StatusLightState.Blink, statusLight.GetStatusLightConfiguration().Single().LightState);
        }

        [Fact]
        public void CaptureImage_ReadsTheImageFileTheCameraTook()
        {
            byte[] image = { 0x42, 0x4D, 1, 2, 3 };
            _instrument.SetAnswer(typeof(CaptureAutoResponse), RequestStatus.Ok, new CaptureAutoResponse("img1.jpg", FileArea.Images, new ComplexRecord(), new ValueRecord()));
            _instrument.SetAnswer(typeof(ReadFile_Response), RequestStatus.Ok, new ReadFile_Response { Buffer = new TBlob(image), Count = (uint)image.Length });
            var camera = Connected<IBrasatecVision>().GetCamera(CameraInformation.Tele);

            var capture = (IImageCapture)camera.GetFeature(CameraFeatureType.Image).CaptureImage();

            Assert.Equal(image, ((MemoryStream)capture.Stream).ToArray());
            Assert.Equal(WhiteBalanceType.Daylight, capture.GetProperty(ImagingPropertyType.WhiteBalance).WhiteBalanceType);
            Assert.Equal("img1.jpg", (string)_instrument.Received<ReadFile_Request>().FileName);
            Assert.Equal(FileArea.Images, _instrument.Received<ReadFile_Request>().FileArea);
        }

        [Fact]
        public void CaptureImage_GivesTheCameraBackTheBrightnessItHadWhileAnotherCameraStreams()
        {
            var vision = Connected<IBrasatecVision>();
            var video = vision.GetCamera(CameraInformation.Overview).GetFeature(CameraFeatureType.Video);
            video.StartVideo(new[] { new CaptureParameterBrightness(-10, 10, 3) });

            vision.GetCamera(CameraInformation.Tele).GetFeature(CameraFeatureType.Image).CaptureImage(new[] { new CaptureParameterBrightness(-10, 10, 2) });
            video.StopVideo();

            var restore = _instrument.Received<ChangeVideoBrightnessRequest>();
            Assert.Equal(CameraId.TeleCamera, restore.Camera);
            Assert.Equal(0, (short)restore.Brightness);
        }

        [Fact]
        public void Video_SendsTheBrightnessWindowAndPassesTheFramesOnUntilStopped()
        {
            byte[] frame = { 0, 0, 0, 1, 0x67 };
            _instrument.SetAnswer(typeof(StartVideo2Response), RequestStatus.Ok, new StartVideo2Response(new TBlob(frame), new ComplexRecord()));
            var video = Connected<IBrasatecVision>().GetCamera(CameraInformation.Overview).GetFeature(CameraFeatureType.Video);
            var received = new ManualResetEventSlim();
            Stream image = null;
            video.VideoUpdate += (s, e) => { image = ((IImageCapture)e.Image).Stream; received.Set(); };

            video.StartVideo(new[] { new CaptureParameterBrightnessReferenceWindow(0.25, 0.75, 0.2) });
            Assert.True(received.Wait(5000));
            Assert.Equal(StreamingState.Streaming, video.VideoStreamingState);
            video.StopVideo();

            Assert.Equal(frame, ((MemoryStream)image).ToArray());
            Assert.Equal(StreamingState.Stopped, video.VideoStreamingState);
            var window = _instrument.Received<SetSpotExposureRequest>();
            Assert.Equal(CameraId.OverviewCamera, window.Camera);
            Assert.Equal(new[] { 0.25, 0.75, 20 }, new[] { (double)window.FirstExposure, (double)window.SecondExposure, Math.Round((double)window.ThirdExposure, 9) });
        }

        [Fact]
        public void Panorama_ReadsTheImagesTheInstrumentNamesUntilItCompletes()
        {
            _instrument.SetFollowingEvent(typeof(StartRectangularFrameResponse), new PanoramaUpdateEvent { Label = "pano1.jpg", Area = FileArea.Panorama });
            var panorama = Connected<IBrasatecVision>().GetCamera(CameraInformation.Panorama).GetFeature(CameraFeatureType.Panoramic);
            var states = new System.Collections.Concurrent.ConcurrentQueue<PanoramaState>();
            panorama.PanoramaStateChanged += (s, e) => states.Enqueue(e.State);

            var run = Task.Run(() => panorama.StartPanorama(Enumerable.Empty<Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.IPanoramicCaptureParameter>()));
            Assert.True(SpinWait.SpinUntil(() => _instrument.Received<ReadFile_Request>() != null, 10000));
            SendUntilDone(run, new PanoramaCompleteEvent { Counter = 1u });

            Assert.Equal("pano1.jpg", (string)_instrument.Received<ReadFile_Request>().FileName);
            Assert.Equal(FileArea.Panorama, _instrument.Received<ReadFile_Request>().FileArea);
            Assert.Equal(new[] { PanoramaState.Running, PanoramaState.NotRunning }, states);
        }

        [Fact]
        public void Scan_WritesThePointsTheInstrumentSendsUntilItReportsTheEnd()
        {
            var scanFile = new MemoryStream();
            using (var writer = new BinaryWriter(scanFile, System.Text.Encoding.ASCII, true))
            {
                writer.Write("Xnp_0204  ".ToCharArray());
                writer.Write(0u);
                writer.Write(1);
                writer.Write(1.0f);
                writer.Write(2.0f);
                writer.Write(-0.5f);
                writer.Write((byte)90);
            }

            _instrument.SetAnswer(typeof(ReadFile_Response), RequestStatus.Ok, new ReadFile_Response { Buffer = new TBlob(scanFile.ToArray()), Count = (uint)scanFile.Length });
            _instrument.SetFollowingEvent(typeof(StopScanResponse), new ScanComplete3Event { Mode = ConnectionMode.Cancelled });
            string cloudFile = Path.GetTempFileName();
            var scanner = Connected<IBrasatecScanner>();
            var parameter = scanner.CreateScanParameter();
            parameter.Frame = parameter.CreateScanFrame(Brimeto.Brasatec.Interfaces.Utilities.Types.FrameType.Dome);
            ((IFrameDome)parameter.Frame).VerticalAngle = 1.2;
            ((IResolutionPreset)parameter.Resolution).PresetType = PresetType.Fine;
            string refusedFile = Path.GetTempFileName();
            parameter.ScanFilePath = refusedFile;
            _instrument.SetAnswer(typeof(StartScanRectangularFrameAngularResolutionResponse), RequestStatus.InstrumentBusy, new GenericError(2, "Busy"));
            Assert.ThrowsAny<BrasatecException>(() => scanner.StartScan(parameter));
            _instrument.SetAnswer(typeof(StartScanRectangularFrameAngularResolutionResponse), RequestStatus.Ok, new StartScanRectangularFrameAngularResolutionResponse());
            parameter.ScanFilePath = cloudFile;
            var received = new ManualResetEventSlim();
            scanner.ScanData += (s, e) => received.Set();

            scanner.StartScan(parameter);
            new FileStream(refusedFile, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
            File.Delete(refusedFile);
            var start = _instrument.Received<StartScanRectangularFrameAngularResolutionRequest>();
            Assert.Equal(ScanResolutionPreset.High, start.Mode);
            Assert.Equal(new[] { 0, 0, 2 * Math.PI, 1.2 }, new[] { (double)start.StartCorner.Start, (double)start.StartCorner.End, (double)start.EndCorner.Start, (double)start.EndCorner.End });
            _instrument.SendEvent(0, new ScanUpdateEvent { Sequence = 1u, Label = "scan1" }, 0);
            Assert.True(received.Wait(5000));
            scanner.StopScan();

            Assert.True(SpinWait.SpinUntil(() => scanner.ScanningState == ScanState.NotScanning, 5000));
            using (var reader = new StreamReader(new FileStream(cloudFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                Assert.Equal("1000 2000 -500 0 255 0", reader.ReadToEnd().Trim());
            }

            File.Delete(cloudFile);
        }

        [Fact]
        public void CameraCalibration_MeasuresBothFacesAndGivesTheInstrumentsCollimation()
        {
            _instrument.SetFollowingEvent(typeof(MeasureResponse2), new MeasureCompleteEvent2 { Payload = Snapshot(1.0, 1.5, 12345) });
            _instrument.SetFollowingEvent(typeof(ChangeFaceResponse2), new ChangeFaceCompleteEvent2());
            _instrument.SetAnswer(typeof(CalculateCollimationResponse), RequestStatus.Ok, new CalculateCollimationResponse(0.001, -0.002));
            var calibration = Connected<IBrasatecCalibration>().GetCalibration(CalibrationTypeVision.Camera);

            ConfirmEachStep(calibration, new[] { calibration.CreateParameter(CalibrationParameterTypeVision.CameraInformation) }, step =>
            {
                if (step == calibration.Step5MeasureOnFace2)
                {
                    _instrument.SetFollowingEvent(typeof(MeasureResponse2), new MeasureCompleteEvent2 { Payload = Snapshot(4.1, 4.8, 12350) });
                }
            });

            var error = calibration.Step6Result.GetCalibrationResult(CalibrationResultTypeTotalStation.CollimationError);
            Assert.Equal(0.001, error.HorizontalAngle, 9);
            Assert.Equal(-0.002, error.VerticalAngle, 9);
        }

        [Fact]
        public void AutoFocusCalibration_GivesTheFocusDistancesTheInstrumentRead()
        {
            _instrument.SetAnswer(typeof(ResponseGetCurrentStepperDistance), RequestStatus.Ok, new ResponseGetCurrentStepperDistance(12.5));
            _instrument.SetFollowingEvent(typeof(StepperMoveToPosResponse), new StepperMoveComplete2Event(0u, 0.0, true));
            var calibration = Connected<IBrasatecCalibration>().GetCalibration(CalibrationTypeTotalStation.AutoFocus);

            ConfirmEachStep(calibration, new ICalibrationParameter[0], step => { });

            var offset = calibration.Step6Result.GetCalibrationResult(CalibrationResultTypeTotalStation.AutoFocusOffset);
            Assert.Equal(12.5, offset.OffsetFace1);
            Assert.Equal(12.5, offset.OffsetFace2);
        }

        [Fact]
        public void DecodeH264Frame_OpensTheVendorsNativeDecoder()
        {
            var ex = Assert.Throws<DllNotFoundException>(() => Connected<IBrasatecVision>().DecodeH264Frame(new byte[] { 0, 0, 0, 1, 0x67 }, 640, 480));

            Assert.Contains("DecoderDLL", ex.Message);
        }

        [Fact]
        public void ErrorStatus_IsThrownWithTheInstrumentsTextAndCode()
        {
            _instrument.SetAnswer(typeof(ChangeFaceResponse2), RequestStatus.IllegalParams, new GenericError(42, "Servo locked"));
            var face = Connected<IBrasatecFace>();

            var ex = Assert.Throws<BrasatecException>(() => face.ChangeFace());

            Assert.Equal("(Servo locked) ", ex.Message);
            Assert.Equal(42, ex.ErrorCode);
        }

        [Fact]
        public void LinkDown_DuringATurnEndsItAsNotConnected()
        {
            var servo = Connected<IBrasatecServo>();
            var parameter = (ITurnToParameterAngle)servo.CreateTurnToParameter(TurnToParameterType.Angle);
            parameter.Angles = new SphericalAngles(1.0, 1.4);
            var turn = Task.Run(() => servo.TurnTo(new TurnToSettings(parameter)));

            Thread.Sleep(500);
            _instrument.DropLinks();

            var ex = Assert.Throws<AggregateException>(() => turn.Wait(10000));
            Assert.IsType<NotConnectedException>(ex.InnerException);
        }

        [Fact]
        public void LinkDown_WhileTheJoystickStartsLeavesItStopped()
        {
            var joystick = Connected<IBrasatecJoystick>();
            var states = new System.Collections.Concurrent.ConcurrentQueue<TurningState>();
            joystick.TurningStateChanged += (s, e) =>
            {
                states.Enqueue(e.TurningState);
                if (e.TurningState == TurningState.StartingUp)
                {
                    _instrument.Dispose();
                    SpinWait.SpinUntil(() => _sensor.ConnectionState != ConnectionState.Connected, 5000);
                }
            };

            Assert.Throws<NotConnectedException>(() => joystick.StartJoystick(joystick.CreateTurn(JoystickTurnType.VariableDirection)));

            Assert.Equal(new[] { TurningState.StartingUp, TurningState.Stopped }, states.Take(2));
        }

        /// <summary>An answer written as given, for responses that have no writer of their own.</summary>
        private sealed class Body : Brimeto.Types.Devices.TrblSerializeRoot
        {
            private readonly Action<BinaryWriter> _write;

            public Body(Action<BinaryWriter> write) => _write = write;

            public override void ToBinaryStream(BinaryWriter writer) => _write(writer);
        }

        private class Isv : IIsvDetails
        {
            public string IsvName => "Tests";

            public string ApplicationId => "0b7f3f4e-51c2-4d7a-9a0e-6f0c1d2e3a4b";
        }
    }
}
