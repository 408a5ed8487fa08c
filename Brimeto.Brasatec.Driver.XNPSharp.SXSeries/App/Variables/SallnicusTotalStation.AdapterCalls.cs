namespace App.Variables
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations;
    using Brimeto.Brasatec.Interfaces.Scanner;
    using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
    using Brimeto.Brasatec.Interfaces.Vision.Camera;
    using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
    using Brimeto.Brasatec.Driver.XNPCommon;
    using Brimeto.Sally.CameraS;
    using Brimeto.Types;
    using Brimeto.Xnp.Wrapper;

    /// <summary>
    /// The camera devices, streams and motion calls of the instrument that its adapters use.
    /// </summary>
    internal partial class SallnicusTotalStation : SallnicusInstrument
    {
        /// <summary>
        /// Device types of the two camera devices (see DeviceDefinitions and PlummetCameraDevice).
        /// </summary>
        private const byte CameraDeviceType = 0x17;

        private const byte PlummetCameraDeviceType = 24;

        /// <summary>
        /// Time a search may take before it counts as failed.
        /// </summary>
        private const int SearchTimeout = 60000;

        /// <summary>
        /// Latest angles the instrument streamed (MeasureUpdate and MeasureComplete events).
        /// </summary>
        internal OperatingModeValue IdleAngles { get; private set; } = new OperatingModeValue();

        /// <summary>
        /// The plummet camera is its own device; every other camera is on the camera device.
        /// </summary>
        private CameraController GetCameraModel(CameraInformation cameraInformation)
        {
            return cameraInformation == CameraInformation.Plummet ? PlummetCamera : MainCamera;
        }

        internal void ConnectCameraDevice()
        {
            host.XnpConnection.RegisterClient(CameraDeviceType, 0u, out cameraDeviceHandle);
            MainCamera = new CameraController(cameraDeviceHandle, new DeviceLogModel());
            MainCamera.ImageReceived += OnCaptureQueued;
        }

        internal void ConnectPlummetCameraDevice()
        {
            host.XnpConnection.RegisterClient(PlummetCameraDeviceType, 0u, out plummetDeviceHandle);
            PlummetCamera = new CameraController(plummetDeviceHandle, new DeviceLogModel());
            PlummetCamera.ImageReceived += OnCaptureQueued;
        }

        internal void DisconnectPlummetCameraDevice()
        {
            if (PlummetCamera != null)
            {
                PlummetCamera.ImageReceived -= OnCaptureQueued;
                PlummetCamera.Dispose();
                PlummetCamera = null;
            }

            if (host.XnpConnection.IsConnected)
            {
                host.XnpConnection.RemoveDevice(PlummetCameraDeviceType, 0u);
            }
        }

        internal void DisconnectCameraDevice()
        {
            if (MainCamera != null)
            {
                MainCamera.ImageReceived -= OnCaptureQueued;
                MainCamera.Dispose();
                MainCamera = null;
            }

            if (host.XnpConnection.IsConnected)
            {
                host.XnpConnection.RemoveDevice(CameraDeviceType, 0u);
            }
        }

        /// <summary>
        /// Tells the cameras that the instrument is ready once the connect has finished.
        /// </summary>
        internal void ConnectXnpScanner()
        {
            if (host.GetInterfaceInternal<CameraInterface>() != null)
            {
                NotifyReady();
            }
        }

        /// <summary>
        /// Stops a scan still running on the instrument before the link is given up.
        /// </summary>
        internal void DisconnectXnpScanner()
        {
            PointCloudScanner scanner = host.GetInterfaceInternal<PointCloudScanner>();
            if (scanner != null && scanner.ScanningState == ScanState.Scanning)
            {
                StopScanning();
            }
        }

        internal bool IsTracking()
        {
            TotalStationTracker tracker = host.GetInterfaceInternal<TotalStationTracker>();
            return tracker != null && tracker.TrackingState == TrackingState.Tracking;
        }

        internal void StartTracking(TrackingMode3 mode)
        {
            SendRequestOnly(new StartTrackingRequest2(mode, StatusKind.c));
        }

        internal void StopTracking()
        {
            SendRequestOnly(new StopTrackingRequest2());
        }

        /// <summary>
        /// Searches the given window around the current direction and waits for the search to end.
        /// </summary>
        internal void Search(double horizontalAngle, double verticalAngle)
        {
            SearchCompleteEvent completed;
            SendRequestAndWait<SearchCompleteEvent>(new StartSearchRelativeRequest((TD64)horizontalAngle, (TD64)verticalAngle), SearchTimeout, out completed);
        }

        /// <summary>
        /// Turns with the given speeds in radians per second, as the joystick asks.
        /// </summary>
        internal void Turn(double horizontalSpeed, double verticalSpeed)
        {
            SendRequestOnly(new JoystickTurnRadPerSecRequest((TD64)horizontalSpeed, (TD64)verticalSpeed));
        }

        /// <summary>
        /// The vertical angle IsOnAxis reads is the one last streamed.
        /// </summary>
        private void UpdateVerticalAngle()
        {
            calibration2.verticalAngle = (double)IdleAngles.SecondaryValue;
        }

        private void HandleMeasureEvent(bool complete, DeviceSnapshot snapshot)
        {
            IdleAngles = snapshot.Header;
            IdleAnglesStreaming idleAngles = host.GetInterfaceInternal<IdleAnglesStreaming>();
            if (idleAngles != null)
            {
                idleAngles.RaiseIdleAnglesChanged((double)snapshot.Header.PrimaryValue, (double)snapshot.Header.SecondaryValue);
            }
        }

        /// <summary>
        /// A tracking measurement without a distance is published as invalid.
        /// </summary>
        private void HandleTrackingEvent(DeviceSummary summary)
        {
            TotalStationTracker tracker = host.GetInterfaceInternal<TotalStationTracker>();
            if (tracker == null)
            {
                return;
            }

            DeviceSnapshot snapshot = new DeviceSnapshot(TargetMeasureState.a, summary.Count, summary.SyncTime, summary.Status, summary.Detail, summary.Header, summary.Record, new RangeValue());
            IEnumerable<IObservation> observations = BuildObservations(snapshot, true, calibration2.directReflex);
            tracker.PublishObservations(new ObservationContainer(observations), summary.Detail.Selection != SelectionMode.a);
        }

        /// <summary>
        /// Distances and precisions go to the instrument in millimetres.
        /// </summary>
        private static double ToDeviceUnits(double metres)
        {
            return metres * 1000.0;
        }

        private static double ToMetres(double millimetres)
        {
            return millimetres / 1000.0;
        }

        /// <summary>
        /// The angle accuracy constants stand beside the distance constants GetDistance reads.
        /// </summary>
        private void GetAngleAccuracy(bool directReflex, bool alternate, out double horizontalAccuracy, out double verticalAccuracy)
        {
            if (directReflex)
            {
                horizontalAccuracy = alternate ? calibration.p : calibration.l;
                verticalAccuracy = alternate ? calibration.q : calibration.m;
            }
            else
            {
                horizontalAccuracy = alternate ? calibration.x : calibration.t;
                verticalAccuracy = alternate ? calibration.y : calibration.u;
            }
        }

        internal void PlanPolygonRotation(IEnumerable<TwoPointValue> vertices, EstimateContext kind, int tag, FrameOption option)
        {
            StartPolygonalFrameResponse response;
            var request = new StartPolygonalFrameRequest(kind, (TArray<TwoPointValue>)vertices.ToArray(), (TU8)tag, option);
            completedIds.Clear();
            SendRequestAndReceive<StartPolygonalFrameResponse>(request, out response);
            currentPath = (string)response.FileName;
        }

        /// <summary>
        /// Takes one image with the given parameters and returns it as read from the instrument.
        /// </summary>
        internal Stream CaptureFeature(ICaptureParameter[] parameters, CameraInformation cameraInformation, out ComplexRecord imageInfo)
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            string fileName;
            IRequestInfo requestInfo = GetCameraModel(cameraInformation).CaptureImageSimple(BuildCameraParameters(parameters, ToCameraId(cameraInformation)), out imageInfo, out fileName, ref writer);
            if (!requestInfo.IsOk)
            {
                throw host.MapToException(requestInfo.Status, requestInfo.ErrorInfo, Connection.RootCauses);
            }

            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// The focus is the stepper position of the camera's focus motor.
        /// </summary>
        internal int GetFocus(CameraInformation cameraInformation)
        {
            int position;
            GetCameraModel(cameraInformation).GetMotorPosition(out position);
            return position;
        }

        /// <summary>
        /// The instrument reports no aperture.
        /// </summary>
        internal double GetAperture()
        {
            return 0.0;
        }

        /// <summary>
        /// Moves the focus motor to the middle of its range.
        /// </summary>
        internal void CenterRemovableMotor()
        {
            int minimum;
            int maximum;
            GetMotorPositionLimits(out minimum, out maximum);
            MoveMotorToPosition((minimum + maximum) / 2);
        }

        internal void SetFocusMotorData(double removableMotorFocus, double motorFocus)
        {
            SendRequestOnly(new SetFocusMotorDataRequest((TD64)removableMotorFocus, (TD64)motorFocus));
        }
    }
}
