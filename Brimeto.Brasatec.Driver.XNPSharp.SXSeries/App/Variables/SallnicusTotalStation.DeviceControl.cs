/*
 * Turns one snapshot of instrument status into matching state on the attached interfaces, and
 * wraps single protocol requests for status streaming, angles, camera collimation, tilt
 * compensation, PIN/PUK, radio channels and power. SynchronizeState reads the status from
 * BuildStatus once; a full sync aligns the measurement, joystick, servo, calibration and search
 * parts both ways, while a partial sync only sends stop requests for flags that are set. Both
 * modes then update tilt, tracker, scanner and panorama state. The request wrappers use the shared
 * send helpers; those that call deviceHandle or cameraDeviceHandle directly check RequestStatus
 * themselves and turn failures into exceptions through host.MapToException. ConfirmLinkReady
 * stores pressure and temperature in calibration2, and GetPressure and GetTemperature read them
 * back without contacting the instrument.
 */
using System.Linq;
using Brimeto.Core.Supervisor;
using Brimeto.Core.SupervisorManagement;
using Brimeto.Core.XnpProtocol;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Driver.XNPCommon;
using Brimeto.Brasatec.Interfaces.Joystick;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Servo;
using Brimeto.Brasatec.Interfaces.Tilt;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;
using Brimeto.Types;
using Brimeto.Xnp.Wrapper;
using SphericalAngles = Brimeto.Brasatec.SphericalAngles;

namespace App.Variables
{
    internal partial class SallnicusTotalStation : SallnicusInstrument
    {
        /// <summary>
        /// Brings the attached parts of the instrument in line with the current status.
        /// </summary>
        internal void SynchronizeState(bool fullSync)
        {
            // The context stays empty until the panorama step below, where it receives the camera
            // provider.
            var context = new CameraScanContext();
            // Every decision below uses this one snapshot, so a status change during the call is
            // not seen until the next call.
            var status = BuildStatus();

            // A full sync moves each interface into the state its flag asks for, in either
            // direction. A partial sync only reacts to flags that are set, by sending stop
            // requests.
            if (fullSync)
            {
                // When FlagD is clear, the status stream is started first so that pressure and
                // temperature are fresh before the other parts are aligned.
                if (!status.FlagD)
                {
                    // If this throws, the rest of the full sync is skipped, because the exception
                    // leaves the method.
                    ConfirmLinkReady();
                }

                var measurement = host.GetInterfaceInternal<TotalStationMeasurement>();
                // Stop is called only when FlagG is clear and no measurement is running.
                if (measurement != null && !status.FlagG && measurement.MeasurementState == MeasurementState.NotMeasuring)
                {
                    Stop();
                }

                var joystick = host.GetInterfaceInternal<JoystickDriver>();
                // FlagI picks the joystick state: set means InsideParked and clear means RotateTo.
                // Each setter runs only when the current state differs, so a repeated sync sends
                // no change.
                if (joystick != null && status.FlagI && joystick.TurningState != TurningState.InsideParked)
                {
                    joystick.SetTurningState(TurningState.InsideParked);
                }

                if (joystick != null && !status.FlagI && joystick.TurningState != TurningState.RotateTo)
                {
                    joystick.SetTurningState(TurningState.RotateTo);
                }

                var servo = host.GetInterfaceInternal<ServoAdapter>();
                // FlagH drives the servo in the same way: set means Ready and clear means
                // MoveToPoint.
                if (servo != null && status.FlagH && servo.TurnToState != TurnToState.Ready)
                {
                    servo.SetTurnToState(TurnToState.Ready);
                }

                if (servo != null && !status.FlagH && servo.TurnToState != TurnToState.MoveToPoint)
                {
                    servo.SetTurnToState(TurnToState.MoveToPoint);
                }

                var calibrationService = host.GetInterfaceInternal<CalibrationService>();
                if (calibrationService != null)
                {
                    // The calibration service and the search adapter get the whole status and
                    // apply their own rules to it.
                    calibrationService.ApplyStepStates(status);
                }

                var search = host.GetInterfaceInternal<SearchAdapter>();
                if (search != null)
                {
                    search.HandleSearchState(status);
                }
            }
            else
            {
                // In a partial sync, FlagI leads to Halt, FlagH sends StopPositioningRequest2
                // through EnableTurnMode, and FlagD sends StopInstrumentStatusRequest2 through
                // ClearStationLock. A set FlagD therefore stops the status stream here, while a
                // full sync with FlagD clear starts it.
                if (status.FlagI)
                {
                    Halt();
                }

                if (status.FlagH)
                {
                    EnableTurnMode();
                }

                if (status.FlagD)
                {
                    ClearStationLock();
                }
            }

            // From here on the steps run in both sync modes.
            var tiltSensor = host.GetInterfaceInternal<TiltSensor>();
            if (tiltSensor != null)
            {
                tiltSensor.ApplyStreamingChange(status);
            }

            var tracker = host.GetInterfaceInternal<TotalStationTracker>();
            if (tracker != null)
            {
                tracker.ApplyTrackingStatus(status);
            }

            var scanner = host.GetInterfaceInternal<PointCloudScanner>();
            if (scanner != null)
            {
                // FlagE asks for Scanning and FlagF for Suspended. The FlagF check comes second,
                // so with both flags set the Suspended request is the last one sent.
                if (status.FlagE && scanner.ScanningState != ScanState.Scanning)
                {
                    scanner.SetScanState(ScanState.Scanning);
                }

                if (status.FlagF && scanner.ScanningState != ScanState.Suspended)
                {
                    scanner.SetScanState(ScanState.Suspended);
                }

                // FlagE clear while the scanner still reports Scanning means the scan has ended. A
                // full sync fetches the scan files and reports with ConnectionMode.b without
                // changing the scanner state here, while a partial sync only sets NotScanning.
                if (!status.FlagE && scanner.ScanningState == ScanState.Scanning)
                {
                    if (fullSync)
                    {
                        ReceiveScanFiles();
                        ReportError(null, ConnectionMode.b);
                    }
                    else
                    {
                        scanner.SetScanState(ScanState.NotScanning);
                    }
                }
            }

            // Without a camera interface the method ends here, and none of the panorama steps run.
            context.cameraProvider = host.GetInterfaceInternal<CameraInterface>();
            if (context.cameraProvider == null)
            {
                return;
            }

            // This is true when at least one available camera has a panoramic feature that
            // IsPanoramaReady accepts.
            var panoramaReady = context.cameraProvider.ListAvailableCameras()
                .Select(context.GetCameraByInfo)
                .Where(CameraFilters.Instance.HasPanoramicFeature)
                .Select(CameraFilters.Instance.GetPanoramicFeature)
                .Any(CameraFilters.Instance.IsPanoramaReady);

            // With FlagL set and no ready panorama, the panorama on CameraInformation.Panorama is
            // started. The next check then returns in that case as well.
            if (status.FlagL && !panoramaReady)
            {
                context.cameraProvider.SetPanoramaState(CameraInformation.Panorama, PanoramaState.Running);
            }

            // Execution continues only when FlagL is clear and a panorama is ready. Worked cases:
            // FlagL set and not ready starts the panorama, then returns; set and ready returns;
            // clear and not ready returns; clear and ready goes on.
            if (status.FlagL || !panoramaReady)
            {
                return;
            }

            // A full sync handles the file records and reports instead of stopping cameras. A
            // partial sync sets NotRunning on each available camera that passes
            // HasPanoramicCamera.
            if (fullSync)
            {
                ProcessFileRecords();
                ReportError(null);
                return;
            }

            foreach (var camera in context.cameraProvider.ListAvailableCameras().Where(context.HasPanoramicCamera))
            {
                context.cameraProvider.SetPanoramaState(camera, PanoramaState.NotRunning);
            }
        }

        internal void ConfirmLinkReady()
        {
            // This starts the instrument status stream with mode d and expects an
            // InstrumentStatusEvent2 that carries the raw pressure and temperature.
            var request = new StartInstrumentStatusRequest2();
            request.Status = InstrumentStatusMode.d;

            StartInstrumentStatusResponse2 response;
            InstrumentStatusEvent2 statusEvent;
            // This waits up to 5 s for both the response and the status event. The event feeds the
            // stored pressure and temperature below.
            var result = deviceHandle.SendRequestAndWaitForFiEvent<StartInstrumentStatusResponse2, InstrumentStatusEvent2>(request, 5000, out response, out statusEvent);

            // A busy instrument is not treated as a failure here; it sends no status event, so the
            // stored pressure and temperature are kept.
            if (!result.IsOk && result.Status != RequestStatus.InstrumentBusy)
            {
                // Any failure other than InstrumentBusy ends the call with a mapped exception
                // before anything is stored.
                throw host.MapToException(result.Status, result.ErrorInfo, Connection.RootCauses);
            }

            if (statusEvent != null)
            {
                StorePressureAndTemperature(statusEvent);
            }
        }

        internal void ClearStationLock()
        {
            var request = new StopInstrumentStatusRequest2();
            // The request is sent and no reply is awaited.
            SendRequestOnly(request);
        }

        internal void EnableTurnMode()
        {
            var request = new StopPositioningRequest2();
            SendRequestOnly(request);
        }

        internal void DisableTurnMode()
        {
            var request = new StopMeasurementRequest2();
            SendRequestOnly(request);
        }

        internal void GetRadioChannels(out int spinStart, out int spinEnd)
        {
            // The outputs are passed in swapped order: the first out of GetCirronetConfiguration
            // fills spinEnd and the second fills spinStart.
            host.XnpConnection.GetCirronetConfiguration(out spinEnd, out spinStart);
        }

        public void SetRadioChannels(int hundredsHeader, int hundredsMulti)
        {
            // The arguments are passed in swapped order as well: hundredsMulti goes first and
            // hundredsHeader second.
            host.XnpConnection.SetCirronetConfiguration(hundredsMulti, hundredsHeader);
        }

        /// <summary>
        ///     Sets the new User's PIN code.
        /// </summary>
        public void SetPin(string newPinValue)
        {
            host.XnpConnection.SetPin(newPinValue);
        }

        public void GetPinPuk(out string pinCode, out string pukCode)
        {
            host.XnpConnection.GetPinPuk(out pinCode, out pukCode);
        }

        public PinPukStatus ReadPinPukStatus()
        {
            return host.XnpConnection.GetPinPukStatus();
        }

        public double GetPressure()
        {
            // This returns the value ConfirmLinkReady last stored. No request is sent, so it stays
            // stale until the next status event.
            return calibration2.pressure;
        }

        public double GetTemperature()
        {
            return calibration2.temperature;
        }

        private void StorePressureAndTemperature(InstrumentStatusEvent2 statusEvent)
        {
            // The raw values are in tenths. A pressure Flags of 10132 gives 1013.2. The
            // temperature is cast to short first, so in an unchecked context a raw 65486 becomes
            // -50, which gives -5.0.
            calibration2.pressure = (ushort)statusEvent.Flags / 10d;
            calibration2.temperature = (short)statusEvent.Status / 10d;
        }

        public double GetHorizontalAngleOffset()
        {
            var request = new TemperatureRequest();
            TemperatureResponse response;
            SendRequestAndReceive<TemperatureResponse>(request, out response);
            // This returns the angle of the GetHorizontalCircleAdjust reply, converted to double.
            return (double)response.mAngle;
        }

        public void SetHorizontalAngleOffset(double offset)
        {
            // The offset is converted to TD64 before it is sent, and no reply is awaited.
            var request = new SetHorizontalCircleAdjustRequest2((TD64)offset);
            SendRequestOnly(request);
        }

        internal void ReadPosition(out double first, out double second)
        {
            var request = new PositionRequest();
            PositionResponse response;
            SendRequestAndReceive<PositionResponse>(request, out response);

            // The first output takes field End and the second takes field Start. ReadRawAngles reads
            // them in the opposite order.
            first = (double)response.Offset.End;
            second = (double)response.Offset.Start;
        }

        internal void StartMeasurement()
        {
            // The call blocks for up to 120000 ms until a TiltCalibrationCompleteEvent2 arrives.
            // The event itself is discarded; only the wait matters.
            var request = new MeasureRequest3(CameraDefaults.c);
            TiltCalibrationCompleteEvent2 completion;
            SendRequestAndWait<TiltCalibrationCompleteEvent2>(request, 120000, out completion);
        }

        internal void StopMeasurement()
        {
            var request = new StopMeasureRequest();
            SendRequestOnly(request);
        }

        internal void ReadRawAngles(out double first, out double second)
        {
            var request = new RawAnglesRequest();
            RawAnglesResponse response;
            SendRequestAndReceive<RawAnglesResponse>(request, out response);

            // The first output takes field Start and the second takes field End.
            first = (double)response.Error.Start;
            second = (double)response.Error.End;
        }

        internal TrackerCollimationErrorCalcComplete ReadStatusInfo()
        {
            var request = new StatusRequest2();
            TrackerCollimationErrorCalcComplete result;
            // This waits up to 30 s and returns the event as filled in, with no status check in
            // this method.
            SendRequestAndWait<TrackerCollimationErrorCalcComplete>(request, 30000, out result);
            return result;
        }

        internal void CancelOperation()
        {
            var request = new CancelRequest();
            SendRequestOnly(request);
        }

        internal void SetOperatingMode(D64Twin mode)
        {
            var request = new ModeRequest(mode);
            SendRequestOnly(request);
        }

        internal void PointAtCamera(CameraInformation camera, out SphericalAngles first, out SphericalAngles second)
        {
            // The requested window is ±1 % of the idle angles. For H 2.0 and V 1.5 this gives
            // lower (1.98, 1.485) and upper (2.02, 1.515). For a negative angle the multipliers
            // swap sides: -2.0 gives lower -1.98 and upper -2.02.
            var idleAngles = host.GetInterfaceInternal<IdleAnglesStreaming>().GetIdleAngles();
            var lower = new SphericalAngles(idleAngles.HorizontalAngle * 0.99, idleAngles.VerticalAngle * 0.99);
            var upper = new SphericalAngles(idleAngles.HorizontalAngle * 1.01, idleAngles.VerticalAngle * 1.01);

            var request = new GetCameraCollimationPointsRequest
            {
                ReferencePoints = new TwoPointValue((TD64)lower.HorizontalAngle, (TD64)lower.VerticalAngle),
                RequestedPoints = new TwoPointValue((TD64)upper.HorizontalAngle, (TD64)upper.VerticalAngle),
                Camera = ToCameraId(camera)
            };

            GetCameraCollimationPointsResponse response;
            CollimationCalibrationCompleteEvent completion;
            // This goes through the camera handle and waits up to 30 s for both the response and
            // the completion event. Unlike ConfirmLinkReady, a busy instrument also counts as a
            // failure here.
            var result = cameraDeviceHandle.SendRequestAndWaitForFiEvent<GetCameraCollimationPointsResponse, CollimationCalibrationCompleteEvent>(request, 30000, out response, out completion);

            if (!result.IsOk)
            {
                throw host.MapToException(result.Status, result.ErrorInfo, Connection.RootCauses);
            }

            // In each measurement, Start becomes the horizontal angle and End the vertical angle.
            first = new SphericalAngles((double)completion.FirstMeasurement.Start, (double)completion.FirstMeasurement.End);
            second = new SphericalAngles((double)completion.SecondMeasurement.Start, (double)completion.SecondMeasurement.End);

            // After a successful exchange, the camera interface reloads the calibration of this
            // camera.
            host.GetInterfaceInternal<CameraInterface>().LoadCalibration(camera);
        }

        internal void CheckLinkState()
        {
            var request = new StopGetCameraCollimationPointsRequest();
            StopGetCameraCollimationPointsResponse response;
            // The response is not read. Only the request status decides whether the call throws.
            var result = cameraDeviceHandle.SendRequest<StopGetCameraCollimationPointsResponse>(request, out response);

            if (!result.IsOk)
            {
                throw host.MapToException(result.Status, result.ErrorInfo, Connection.RootCauses);
            }
        }

        internal void ReadTargetAngles(out double collimationX, out double collimationY)
        {
            var request = new GetCameraCollimationCalibrationRequest();
            GetCameraCollimationCalibrationResponse response;
            // No Camera is set on this request, and it goes through SendRequestAndReceive.
            // GetCameraAngles sets Camera and checks the status of the camera handle itself.
            SendRequestAndReceive<GetCameraCollimationCalibrationResponse>(request, out response);

            collimationX = (double)response.CollimationX;
            collimationY = (double)response.CollimationY;
        }

        internal void GetCameraAngles(CameraInformation camera, out double collimationX, out double collimationY)
        {
            var request = new GetCameraCollimationCalibrationRequest();
            request.Camera = ToCameraId(camera);

            GetCameraCollimationCalibrationResponse response;
            var result = cameraDeviceHandle.SendRequest<GetCameraCollimationCalibrationResponse>(request, out response);

            if (!result.IsOk)
            {
                throw host.MapToException(result.Status, result.ErrorInfo, Connection.RootCauses);
            }

            collimationX = (double)response.CollimationX;
            collimationY = (double)response.CollimationY;
        }

        internal void QueryCameraWindow(CameraInformation camera, SphericalAngles input, SphericalAngles output, out double first, out double second)
        {
            var request = new CalculateCameraCollimationCalibrationRequest();
            // Both points are sent as TD64 pairs of horizontal and vertical angle. The two values
            // in the reply are passed on unchanged as doubles.
            request.InputCalibration = new TwoPointValue((TD64)input.HorizontalAngle, (TD64)input.VerticalAngle);
            request.ResultCalibration = new TwoPointValue((TD64)output.HorizontalAngle, (TD64)output.VerticalAngle);
            request.Camera = ToCameraId(camera);

            CalculateCollimationResponse response;
            var result = cameraDeviceHandle.SendRequest<CalculateCollimationResponse>(request, out response);

            if (!result.IsOk)
            {
                throw host.MapToException(result.Status, result.ErrorInfo, Connection.RootCauses);
            }

            first = (double)response.First;
            second = (double)response.Second;
        }

        internal void SetCameraWindow(CameraInformation camera, SphericalAngles initial, SphericalAngles updated)
        {
            var request = new UpdateCameraCollimationCalibrationRequest();
            request.InitialCalibration = new TwoPointValue((TD64)initial.HorizontalAngle, (TD64)initial.VerticalAngle);
            request.UpdatedCalibration = new TwoPointValue((TD64)updated.HorizontalAngle, (TD64)updated.VerticalAngle);
            request.Camera = ToCameraId(camera);

            UpdateCameraCollimationCalibrationResponse response;
            // As in PointAtCamera, the calibration of the camera is reloaded only after the update
            // has returned OK.
            var result = cameraDeviceHandle.SendRequest<UpdateCameraCollimationCalibrationResponse>(request, out response);

            if (!result.IsOk)
            {
                throw host.MapToException(result.Status, result.ErrorInfo, Connection.RootCauses);
            }

            host.GetInterfaceInternal<CameraInterface>().LoadCalibration(camera);
        }

        internal void ReadCollimation(out double first, out double second)
        {
            var request = new CollimationRequest();
            CollimationResponse response;
            SendRequestAndReceive<CollimationResponse>(request, out response);

            first = (double)response.First;
            second = (double)response.Second;
        }

        internal void ReadHeightOffset(out double heightOffset)
        {
            var request = new HeightOffsetRequest();
            HeightOffsetResponse response;
            // Failures throw before heightOffset is assigned, so the out value is set only on
            // success.
            var result = cameraDeviceHandle.SendRequest<HeightOffsetResponse>(request, out response);

            if (!result.IsOk)
            {
                throw host.MapToException(result.Status, result.ErrorInfo, Connection.RootCauses);
            }

            heightOffset = (double)response.HeightOffset;
        }

        internal void SetCollimation(double first, double second)
        {
            // The two values are converted to TD64 and sent over the camera handle. The reply
            // carries nothing that is used.
            var request = new SetOffsetsRequest((TD64)first, (TD64)second);
            SetOffsetsResponse response;
            var result = cameraDeviceHandle.SendRequest<SetOffsetsResponse>(request, out response);

            if (!result.IsOk)
            {
                throw host.MapToException(result.Status, result.ErrorInfo, Connection.RootCauses);
            }
        }

        internal bool IsServoLocked()
        {
            var request = new GetTiltCompensationRequest2();
            GetTiltCompensationResponse2 response;
            SendRequestAndReceive<GetTiltCompensationResponse2>(request, out response);
            // LockState.a means locked, matching SetServoLock, which maps true to a and false to
            // b.
            return response.Mode == LockState.a;
        }

        internal void SetServoLock(bool locked)
        {
            var request = new SetTiltCompensationRequest2(locked ? LockState.a : LockState.b);
            SendRequestOnly(request);
        }

        public StatusRecord2 ReadLevelState()
        {
            BubbleTiltUpdateEvent2 tiltEvent;
            // No request is sent; this waits for the next BubbleTiltUpdateEvent2 and returns the
            // tilt record it carries.
            WaitForEventResponse<BubbleTiltUpdateEvent2>(out tiltEvent);
            return tiltEvent.Tilt;
        }

        internal void PingDevice()
        {
            var request = new PingRequest();
            PingResponse response;
            var result = deviceHandle.SendRequest<PingResponse>(request, out response);

            // A busy reply counts as reachable, as in ConfirmLinkReady. Every other non-success
            // status throws.
            if (result.Status != RequestStatus.CommandSuccessful && result.Status != RequestStatus.InstrumentBusy)
            {
                throw host.MapToException(result.Status, result.ErrorInfo, Connection.RootCauses);
            }
        }

        internal void PowerOff()
        {
            var request = new PowerOffRequest();
            // The power-off request is sent without waiting for a reply.
            SendRequestOnly(request);
        }

        private void ApplyLevelTilt(StatusRecord2 record)
        {
            // The record is converted by ReadLevelTilt, and its state, trunnion and sighting
            // values are passed to the tilt sensor.
            LevelTilt tilt = ReadLevelTilt(record);
            host.GetInterfaceInternal<TiltSensor>().UpdateTilt(tilt.State, tilt.Trunnion, tilt.Sighting);
        }
    }
}
