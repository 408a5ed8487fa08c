/*
 * Drives the instrument's cameras from this part of the total-station class. It starts and stops
 * video, pushes capture parameters to the camera controller, and relays device events to the
 * host's CameraInterface. StartCapture starts video at a zoom step, switches the device to
 * real-time mode, applies the capture parameters in a fixed order, and then subscribes to status
 * messages. StopCamera undoes this with full background mode and clears the capture queue. The
 * isPaused flag, set when the default camera starts capturing, makes queued frames be reported as
 * coming from that camera. Panorama work runs through eventQueue, and completedIds collects the
 * status codes of delivered files until PlanRotation clears it for a new frame.
 */
namespace App.Variables {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using Brimeto.Core.FileTransfer;
    using Brimeto.Sally.CameraS;
    using Brimeto.Brasatec;
    using Brimeto.Brasatec.Connection;
    using Brimeto.Brasatec.Driver.XNPCommon;
    using Brimeto.Brasatec.DriverCommon;
    using Brimeto.Brasatec.Interfaces.Vision.Camera;
    using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
    using Brimeto.Brasatec.Interfaces.Vision.Image;
    using Brimeto.Types;
    using Brimeto.Xnp.Common.HelpClasses;
    using Brimeto.Xnp.Wrapper;

    internal partial class SallnicusTotalStation : SallnicusInstrument {
        /// <summary>
        /// Sends the settings one request at a time in a fixed order: brightness, reference window,
        /// sharpness, white balance, then video quality. It returns the first request info that is
        /// not OK, so every later setting is skipped after a failure. SingleOrDefault throws if the
        /// array holds two parameters of the same kind.
        /// </summary>
        private IRequestInfo ApplyCaptureParameters(IVideoCaptureParameter[] captureParameters, CameraInformation cameraInformation)
        {
            // The lower quality is chosen when the connection reports UsesCirronet. An explicit
            // video-quality parameter overrides either default.
            const double defaultVideoQuality = 0.5;
            const double defaultVideoQualityWhenCirronet = 0.3;

            CameraController camera = GetCameraModel(cameraInformation);
            CameraId cameraId = ToCameraId(cameraInformation);

            ICaptureParameterBrightness captureParameterBrightness = captureParameters.OfType<ICaptureParameterBrightness>().SingleOrDefault();
            // A missing brightness parameter is sent as 0 rather than leaving the camera's current
            // value.
            int brightness = captureParameterBrightness != null ? captureParameterBrightness.Brightness : 0;
            IRequestInfo requestInfo = camera.ChangeVideoBrightness(cameraId, (TS16)brightness);
            if (!requestInfo.IsOk)
            {
                return requestInfo;
            }
            
            ICaptureParameterBrightnessReferenceWindow captureParameterReferenceWindow = captureParameters.OfType<ICaptureParameterBrightnessReferenceWindow>().SingleOrDefault();
            // The reference window is optional. When it is absent, requestInfo still holds the
            // brightness result, which is OK by this point, so the check below passes.
            bool isFixedExposureCapturParameterClassSupported = captureParameterReferenceWindow != null;
            if (isFixedExposureCapturParameterClassSupported)
            {
                double centerColumn = captureParameterReferenceWindow.NormalizedCenterColumn;
                double centerRow = captureParameterReferenceWindow.NormalizedCenterRow;
                double windowSize = captureParameterReferenceWindow.NormalizedWindowSize;

                // Only the window size is scaled by 100 (0.25 becomes 25). The normalized center
                // column and row are passed unchanged.
                requestInfo = camera.SetAimPosition(cameraId, windowSize * 100, centerColumn, centerRow);
            }

            if (!requestInfo.IsOk)
            {
                return requestInfo;
            }

            ICaptureParameterSharpness captureParameterSharpness = captureParameters.OfType<ICaptureParameterSharpness>().SingleOrDefault();
            int sharpness = captureParameterSharpness != null ? captureParameterSharpness.SharpnessModifier : 0;
            requestInfo = camera.ChangeVideoSharpness(cameraId, (TU16)sharpness);
            if (!requestInfo.IsOk)
            {
                return requestInfo;
            }

            ICaptureParameterWhiteBalance captureParameterWhiteBalance = captureParameters.OfType<ICaptureParameterWhiteBalance>().SingleOrDefault();
            // Without a white-balance parameter, Daylight is sent, which ToWhiteBalanceMode maps
            // to SUNLIGHT.
            WhiteBalanceType whiteBalanceType = captureParameterWhiteBalance != null
                                                    ? captureParameterWhiteBalance.WhiteBalanceType
                                                    : WhiteBalanceType.Daylight;
            requestInfo = camera.ChangeVideoWhiteBalance(cameraId, ToWhiteBalanceMode(whiteBalanceType));
            if (!requestInfo.IsOk)
            {
                return requestInfo;
            }
            double videoQuality = host.XnpConnection.UsesCirronet
                                      ? defaultVideoQualityWhenCirronet
                                      : defaultVideoQuality;

            var videoParameterVideoQuality = captureParameters.OfType<ICaptureParameterVideoQuality>().SingleOrDefault();
            if (videoParameterVideoQuality != null)
            {
                videoQuality = videoParameterVideoQuality.Quality;
            }

            // Quality is scaled to an integer step, so 0.3 gives 30 and 0.5 gives 50. This call's
            // result is not inspected, and the method returns the white-balance request info,
            // which is OK here.
            camera.SetFocusStep((int)(videoQuality * 100));
            return requestInfo;
        }

        /// <summary>
        /// Starts video at zoom step 1 and stops it straight away, throwing the host-mapped
        /// exception if either step fails. It changes no power mode, applies no parameters and adds
        /// no subscription.
        /// </summary>
        internal void EnableCamera(CameraInformation cameraInformation)
        {
            IRequestInfo requestInfo = GetCameraModel(cameraInformation).StartVideo(ToCameraId(cameraInformation), 1);

            if (!requestInfo.IsOk)
            {
                throw host.MapToException(requestInfo.Status, requestInfo.ErrorInfo, Connection.RootCauses);
            }

            requestInfo = GetCameraModel(cameraInformation).StopVideo(ToCameraId(cameraInformation));

            if (!requestInfo.IsOk)
            {
                throw host.MapToException(requestInfo.Status, requestInfo.ErrorInfo, Connection.RootCauses);
            }
        }

        internal void StartCapture(IEnumerable<IVideoCaptureParameter> captureParameters, CameraInformation cameraInformation)
        {
            // Materialized once, so the enumerable is read a single time and the same array serves
            // both zoom lookup and ApplyCaptureParameters.
            IVideoCaptureParameter[] captureParametersArray = captureParameters.ToArray();

            ICaptureParameterVideoDigitalZoom captureParameterDigitalZoom = captureParametersArray.OfType<ICaptureParameterVideoDigitalZoom>().SingleOrDefault();
            // The plummet camera always uses step 4 and ignores any zoom parameter. Other cameras
            // use the parameter's ZoomStep, or 1 without one, truncated by the int cast (2.7
            // becomes 2).
            int zoomStep = cameraInformation == CameraInformation.Plummet
                               ? 4
                               : (int)GetZoomStep(captureParameterDigitalZoom);
            IRequestInfo requestInfo = GetCameraModel(cameraInformation).StartVideo(
                ToCameraId(cameraInformation), 
                zoomStep);

            if (!requestInfo.IsOk)
            {
                throw host.MapToException(requestInfo.Status, requestInfo.ErrorInfo, Connection.RootCauses);
            }
            // Real-time mode is requested only after video has started successfully, and before
            // the capture parameters are applied.
            SetPowerMode(true);

            requestInfo = ApplyCaptureParameters(captureParametersArray, cameraInformation);
            if (!requestInfo.IsOk)
            {
                throw host.MapToException(requestInfo.Status, requestInfo.ErrorInfo, Connection.RootCauses);
            }
            // Removing the handler before adding it keeps exactly one subscription when
            // StartCapture runs repeatedly on the same camera.
            GetCameraModel(cameraInformation).StatusMessage -= OnDeviceMessage;
            GetCameraModel(cameraInformation).StatusMessage += OnDeviceMessage;

            // Only the default camera sets isPaused. While it is set, OnCaptureWork reports every
            // queued frame as coming from the default camera.
            if (cameraInformation == CameraInformation.Default)
            {
                isPaused = true;
            }
        }

        /// <summary>
        /// Copies the device file matching the pattern in the given area into a new memory stream.
        /// The writer is not disposed, because disposing it would also close the stream being
        /// returned.
        /// </summary>
        private Stream ReadDeviceFile(FileArea fileArea, string searchPattern)
        {
            var fileTransfer = new FileTransferDevice(deviceHandle, new DeviceLogModel());
            var memoryStream = new MemoryStream();
            var binaryWriter = new BinaryWriter(memoryStream);
            fileTransfer.ReadFileFromDevice(fileArea, searchPattern, binaryWriter);

            return memoryStream;
        }
        
        private void SetPowerMode(bool isBackgroundModeDisabled)
        {
            // True selects RealTime and false selects FullBackground. The command is sent without
            // waiting for a reply.
            var backgroundMode = new ModeCommand(isBackgroundModeDisabled ? ModeKind2.RealTime : ModeKind2.FullBackground);
            SendRequestOnly(backgroundMode);            
        }

        internal void NotifyReady()
        {
            host.GetInterfaceInternal<CameraInterface>().TriggerReady();
        }

        /// <summary>
        /// When video is not active it returns at once, so no mode change, queue clearing or
        /// isPaused reset happens. Otherwise it stops video, requests background mode, drops
        /// pending capture work and clears isPaused, in that order.
        /// </summary>
        internal void StopCamera(CameraInformation cameraInformation)
        {
            CameraController camera = GetCameraModel(cameraInformation);
            if (!camera.IsVideoActive)
            {
                return;
            }

            IRequestInfo requestInfo = camera.StopVideo(ToCameraId(cameraInformation));
            if (!requestInfo.IsOk)
            {
                throw host.MapToException(requestInfo.Status, requestInfo.ErrorInfo, Connection.RootCauses);
            }
            SetPowerMode(false);

            captureQueue.ClearWorkItems();
            isPaused = false;
        }

        public void ConfigureCamera(CaptureConfig captureConfig, CameraInformation cameraInformation)
        {
            CameraController camera = GetCameraModel(cameraInformation);
            // A camera that GetCameraModel cannot supply makes this a silent no-op instead of an
            // error.
            if (camera == null)
            {
                return;
            }

            var requestInfo = camera.SendCameraCommand(ToCameraId(cameraInformation), captureConfig);
            if (!requestInfo.IsOk)
            {
                throw host.MapToException(requestInfo.Status, requestInfo.ErrorInfo, Connection.RootCauses);
            }
        }

        public void SetFocusDistance(double distance, CameraInformation cameraInformation)
        {
            CameraController camera = GetCameraModel(cameraInformation);
            if (camera == null)
            {
                return;
            }

            // FocusAbs takes no camera id, so the distance goes to whichever controller
            // GetCameraModel returned. A null controller returns early above.
            var requestInfo = camera.FocusAbs((TD64)distance);
            if (!requestInfo.IsOk)
            {
                throw host.MapToException(requestInfo.Status, requestInfo.ErrorInfo, Connection.RootCauses);
            }
        }

        private void OnDeviceMessage(string message)
        {
            // The message text is ignored; each status message signals that a frame is available.
            host.GetInterfaceInternal<CameraInterface>().TriggerFrameProvided();
        }

        /// <summary>
        /// Convert internal (Brasatec) camera id to XNP-camera id
        /// </summary>
        /// <param name="cameraInformation">
        /// Camera id
        /// </param>
        /// <returns>
        /// The allocated XnpCameraId
        /// </returns>
        public CameraId ToCameraId(CameraInformation cameraInformation)
        {
            switch (cameraInformation)
            {
                case CameraInformation.Default:
                    return CameraId.BundleCam;
                case CameraInformation.Overview:
                    return CameraId.OverviewCamera;
                case CameraInformation.Measure:
                    return CameraId.MeasureCamera;
                case CameraInformation.Tele:
                    return CameraId.TeleCamera;
                case CameraInformation.Panorama:
                    return CameraId.PanoramaCamera;
                case CameraInformation.Plummet:
                    return CameraId.PlummetCamera;
               
                default:
                    throw new ArgumentException("Invalid camera ID.", "cameraId");
            }
        }

        /// <summary>
        /// Inverse of ToCameraId, and the six pairs must stay in step. OnCaptureWork converts
        /// queued camera ids back through here, and any unmapped id throws ArgumentException.
        /// </summary>
        private CameraInformation ToCameraInformation(CameraId cameraInformation)
        {
            switch (cameraInformation)
            {
                case CameraId.TeleCamera:
                    return CameraInformation.Tele;
                case CameraId.OverviewCamera:
                    return CameraInformation.Overview;
                case CameraId.MeasureCamera:
                    return CameraInformation.Measure;
                case CameraId.BundleCam:
                    return CameraInformation.Default;
                case CameraId.PanoramaCamera:
                    return CameraInformation.Panorama;
                case CameraId.PlummetCamera:
                    return CameraInformation.Plummet;
               
                default:
                    throw new ArgumentException("Invalid camera ID.", "cameraId");
            }
        }

        /// <summary>
        /// Uses the same defaults as ApplyCaptureParameters (brightness 0, sharpness 0, Daylight)
        /// but only collects them into a CameraConfiguration instead of sending them. The reference
        /// window and video quality are not included.
        /// </summary>
        private CameraConfiguration BuildCameraParameters(ICaptureParameter[] parameters, CameraId cameraId)
        {
            var builder = new CameraConfiguration(cameraId);

            ICaptureParameterBrightness captureParameterBrightness = parameters.OfType<ICaptureParameterBrightness>().SingleOrDefault();
            builder.Brightness = captureParameterBrightness != null
                                     ? ((TS16)captureParameterBrightness.Brightness)
                                     : (TS16)0;

            ICaptureParameterSharpness captureParameterSharpness = parameters.OfType<ICaptureParameterSharpness>().SingleOrDefault();
            builder.Sharpness = (captureParameterSharpness != null
                                     ? ((TU16)captureParameterSharpness.SharpnessModifier)
                                     : (TU16)0);

            ICaptureParameterWhiteBalance captureParameterWhiteBalance = parameters.OfType<ICaptureParameterWhiteBalance>().SingleOrDefault();
            builder.Pipeline = captureParameterWhiteBalance != null
                                   ? ToWhiteBalanceMode(captureParameterWhiteBalance.WhiteBalanceType)
                                   : ToWhiteBalanceMode(WhiteBalanceType.Daylight);
            return builder;
        }

        /// <summary>
        /// Any other white-balance value throws ArgumentException. From ApplyCaptureParameters that
        /// exception leaves StartCapture directly rather than through host.MapToException.
        /// </summary>
        private static WhiteBalanceMode2 ToWhiteBalanceMode(WhiteBalanceType whiteBalanceType)
        {
            switch (whiteBalanceType)
            {
                case WhiteBalanceType.Cloudy:
                    return WhiteBalanceMode2.CLOUDY;
                case WhiteBalanceType.Daylight:
                    return WhiteBalanceMode2.SUNLIGHT;
                case WhiteBalanceType.LightBulb:
                    return WhiteBalanceMode2.HALOGEN;
                case WhiteBalanceType.Automatic:
                    return WhiteBalanceMode2.AUTOMATIC;
                case WhiteBalanceType.Fluorescent:
                    return WhiteBalanceMode2.FLUORESCENT;

                default:
                    throw new ArgumentException("Unsupported white balance type.");
            }
        }

        private static double GetZoomStep(ICaptureParameterVideoDigitalZoom captureParameter)
        {
            // A missing zoom parameter yields step 1, the same step EnableCamera uses.
            return (captureParameter != null ? captureParameter.ZoomStep : 1);
        }

        private void OnCaptureWork(
            object sender,
            ProcessingQueueEventArgs<ImageDataEventArgs> processingQueueArgs)
        {
            // Work arriving while the host is not Connected is dropped without notifying the
            // interface.
            if (((SensorBase)host).ConnectionState != ConnectionState.Connected)
            {
                return;
            }

            // The camera id is converted before the isPaused check, so an unmapped id still throws
            // even while paused.
            CameraInformation cameraInformation = ToCameraInformation(processingQueueArgs.Work.CameraId);
            if (isPaused)
            {
                cameraInformation = CameraInformation.Default;
            }

            host.GetInterfaceInternal<CameraInterface>().TriggerFrameWasRequested(
                cameraInformation, 
                processingQueueArgs.Work.Data,
                processingQueueArgs.Work.FrameSource);
        }

        private void OnCaptureWorkError(
            object sender,
            ProcessingQueueExceptionEventArgs<ImageDataEventArgs> processingQueueArgs)
        {
        }

        /// <summary>
        /// Hands each arriving frame to captureQueue, whose pending items StopCamera discards.
        /// </summary>
        private void OnCaptureQueued(
            object sender,
            ImageDataEventArgs workItem)
        {
            captureQueue.QueueForWork(workItem);
        }

        private void OnFileTransferError(
            object sender,
            ProcessingQueueExceptionEventArgs<PanoramaUpdateEvent> processingQueueArgs)
        {
        }

        private void OnFileTransferWork(
            object sender,
            ProcessingQueueEventArgs<PanoramaUpdateEvent> processingQueueArgs)
        {
            // The event is never set, so WaitOne only serves as a one-second sleep between
            // connection checks.
            var manualResetEvent = new ManualResetEvent(false);

            // Polls until the connection is up and abandons the work item only when the host state
            // becomes Disconnected. Any other state keeps it waiting.
            while (!Connection.IsConnected)
            {
                manualResetEvent.WaitOne(1000);
                if (((SensorBase)host).ConnectionState == ConnectionState.Disconnected)
                {
                    return;
                }
            }

            CameraInterface cameraInterface = host.GetInterfaceInternal<CameraInterface>();
            // Listeners are told of the update before the file is read, and get the file stream
            // afterwards. The event's Label is used as the search pattern.
            cameraInterface.TriggerPanoramaUpdate(processingQueueArgs.Work);
            Stream fileStream = ReadDeviceFile(processingQueueArgs.Work.Area, (string)processingQueueArgs.Work.Label);
            cameraInterface.TriggerPanoramaFileReceived(processingQueueArgs.Work, fileStream);

            // The status code is recorded only after the file has been delivered, truncated to
            // ushort.
            completedIds.Add((ushort)processingQueueArgs.Work.Status.Code);
        }

        public void ApplySettings(OperatingMode2 settings)
        {
            // Illumination is set on MainCamera before the settings are stored, so if that call
            // throws, activeSettings keeps its previous value.
            MainCamera.SetTargetIllumination(settings, false, 1);
            activeSettings = settings;
        }

        public OperatingMode2 GetSettings()
        {
            // Returns the last value stored by ApplySettings, not a value read back from the
            // device.
            return activeSettings;
        }

        internal void PlanRotation(TwoPointValue startCorner, TwoPointValue endCorner, EstimateContext kind, int tag, FrameOption option)
        {
            StartRectangularFrameResponse response;

            // When the start angle exceeds the end angle, one full turn is added to the end. For
            // example, start 6.0 and end 0.5 give an end of 6.783, so the range runs forward
            // across zero.
            if ((double)startCorner.Start > (double)endCorner.Start)
            {
                endCorner.Start = (TD64)((double)endCorner.Start + (2 * Math.PI));
            }

            var request = new StartRectangularFrameRequest(kind, startCorner, endCorner, (TU8)tag, option);

            // Cleared before sending so that status codes from an earlier panorama run do not
            // count toward the new one.
            completedIds.Clear();
            SendRequestAndReceive<StartRectangularFrameResponse>(request, out response);
            // The device's file name for this frame is kept in currentPath.
            currentPath = (string)response.FileName;
        }

        internal void Shutdown()
        {
            // The stop request is sent without waiting for a reply, and then pending panorama
            // update events are discarded.
            var request = new StopPanoramaRequest();
            SendRequestOnly(request);
            eventQueue.ClearWorkItems();
        }

        private void ReportError(BrasatecException exception)
        {
            host.GetInterfaceInternal<CameraInterface>().TriggerExceptionOccurred(exception);
        }

        private void EnqueueFileTransfer(PanoramaUpdateEvent updateEvent)
        {
            eventQueue.QueueForWork(updateEvent);
        }

        /// <summary>
        /// EnsureCountReached is called with the event's counter only when eventQueue reports idle.
        /// ReportError(null) is called in both cases.
        /// </summary>
        private void HandleQueueIdle(PanoramaCompleteEvent completeEvent)
        {
            bool isIdle = eventQueue.WaitForIdle();
            if (isIdle)
            {
                EnsureCountReached((int)completeEvent.Counter);
            }

            ReportError(null);
        }
    }
}
