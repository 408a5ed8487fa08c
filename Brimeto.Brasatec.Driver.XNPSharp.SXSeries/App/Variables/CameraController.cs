using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.FileTransfer;
using Brimeto.Core.XnpProtocol;
using Brimeto.Sally.CameraS;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Wrapper;

namespace App.Variables
{
    /// <summary>
    /// This class contains all camera-related methods for SXXX instruments.
    /// It is used by the driver classes that are responsible for this type of instrument.
    /// </summary>
    internal class CameraController : IDisposable
    {
        #region private attributes

        protected const int DefaultWaitMs = 1000;

        private readonly IXnpDeviceHandler m_deviceHandler;
        private readonly SynchronizedQueue m_fiQueue;
        public TU32 SequenceNumber;
        private int m_frameCounter;
        private CameraId m_cameraId;
        private Task m_taskSend;
        private bool m_isSendingFi;
        private MemoryStream m_ms;
        private AutoResetEvent m_autoResetEventNewFrame;
        private ManualResetEvent m_manualResetEventWaitLock;
        private AutoResetEvent m_autoResetEventExitSendingLoop;
        private AutoResetEvent m_autoResetEventControlLoopLock;
        private bool m_frameRequested;
        protected int SendRetryInterval;
        internal readonly Dictionary<CameraId, CameraState> cameraStates;
        protected ILogModel logModel;
        private bool m_isBlinkingIllumination;
        private Task m_threadBlinkIllumination;

        #endregion

        #region events

        /// <summary>
        /// Raised with the new focus position after a focus movement has completed.
        /// </summary>
        public event StatusMessageHandler StatusMessage;

        /// <summary>
        /// Raised when a complete video image has been received.
        /// </summary>
        public event ImageReceivedHandler ImageReceived;

        #endregion

        #region const/dest

        /// <summary>
        /// Setting the class up and putting the the needed components together.
        /// Note, that it does not open the ports. This has to be done first!
        /// </summary>
        /// <param name="deviceHandler">Device Handler.</param>
        /// <param name="logModel">Log Model.</param>
        public CameraController(IXnpDeviceHandler deviceHandler, ILogModel logModel)
        {
            SequenceNumber = (TU32)0;
            m_autoResetEventNewFrame = new AutoResetEvent(false);
            // Starts in the signalled state, so frame requests are allowed until PauseRequests is
            // called.
            m_manualResetEventWaitLock = new ManualResetEvent(true);
            m_autoResetEventExitSendingLoop = new AutoResetEvent(false);
            m_autoResetEventControlLoopLock = new AutoResetEvent(false);
            // A full frame is requested every 30 sequence numbers.
            SendRetryInterval = 30;
            cameraStates = new Dictionary<CameraId, CameraState>();

            // One state object is created for every CameraId value, so lookups by any enum member
            // always succeed.
            var enumCameraIds = Enum.GetValues(typeof(CameraId)).Cast<CameraId>();
            foreach (CameraId cameraId in enumCameraIds)
            {
                cameraStates[cameraId] = new CameraState();
            }

            m_deviceHandler = deviceHandler;
            m_fiQueue = new SynchronizedQueue(new Queue());

            // Subscribed for the lifetime of this object. Dispose does not unsubscribe.
            m_deviceHandler.FiEvent += GotFiEvent;

            this.logModel = logModel;
            IsVideoActive = false;
        }


        /// <summary>
        /// Release resources
        /// </summary>
        ~CameraController()
        {
            Dispose(false);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Checks, if the video has been started.
        /// </summary>
        public bool IsVideoActive { get; private set; }

        /// <summary>
        /// Zoom value of the current camera (as int)
        /// </summary>
        public int CurrentZoom
        {
            get
            {
                return cameraStates[m_cameraId].Zoom;
            }
        }

        #endregion

        #region public

        /// <summary>
        /// For each given CameraId return the camera mode which is used to call the XnP Command that is responsible for initializing this camera.
        /// The CameraMode depends on the kind of camera.
        /// </summary>
        /// <param name="cameraId">The CameraId for the camera for which we want to receive the CameraMode</param>
        /// <param name="cameraMode">The CameraMode for the given CameraId</param>
        /// <param name="dataFormat">The dataFormat for the given CameraId</param>
        public void GetVideoDimensions(CameraId cameraId, out int cameraMode, out int dataFormat)
        {
            // Each camera kind maps to a fixed mode and data format pair. Any CameraId not listed
            // throws.
            switch (cameraId)
            {
                case CameraId.OverviewCamera:
                case CameraId.TeleCamera:
                case CameraId.MeasureCamera:
                case CameraId.PanoramaCamera:
                    cameraMode = 1;
                    dataFormat = 6;
                    break;
                case CameraId.PlummetCamera:
                    dataFormat = 4;
                    cameraMode = 4;
                    break;
                case CameraId.BundleCam:
                    cameraMode = 1;
                    dataFormat = 8;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("cameraId");
            }
        }

        /// <summary>
        /// Releases all resources used by this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Captures an image with automatic or manual exposure.
        /// </summary>
        /// <param name="state">Input parameters contain camera id, exposure mode and shot settings.</param>
        /// <param name="imageInfo">Image meta informations</param>
        /// <param name="fileName">Complete path of the received image.</param>
        /// <param name="binaryWriter">If not null image will be written to this binary writer; otherwise it will be written to a temporary file.</param>
        /// <returns>IRequestInfo of the result</returns>
        public IRequestInfo CaptureImage(DefaultCameraState state, out ComplexRecord imageInfo, out string fileName, ref BinaryWriter binaryWriter)
        {
            IRequestInfo resultRequestInfo;
            bool isLocked = false;
            fileName = null;

            // While video streams, frame requests are paused so the capture and download requests
            // do not compete with them. They are resumed at the end.
            if (IsVideoActive)
            {
                PauseRequests();
                isLocked = true;
            }

            // An enabled state selects automatic exposure, and a disabled one selects manual
            // exposure with the shot's exposure, gain and profile.
            if (state.IsEnabled)
            {
                CaptureAutoRequest cmdData = new CaptureAutoRequest(state.CameraId);

                CaptureAutoResponse resultXnpResponse;

                resultRequestInfo = m_deviceHandler.SendRequest(cmdData, out resultXnpResponse);

                if (resultRequestInfo.IsOk)
                {
                    // The download result replaces the capture result, so a failed transfer is
                    // reported even though the capture succeeded.
                    resultRequestInfo = DownloadFile(resultXnpResponse.FileArea, resultXnpResponse.FileName, ref binaryWriter);
                    fileName = (string)resultXnpResponse.FileName;
                    imageInfo = resultXnpResponse.HeaderInfo;
                }
                else
                {
                    logModel.LogString = new LogMessage("CaptureImageAuto_Request in Camera.Capture failed: " + resultRequestInfo.ToString());
                    fileName = null;
                    imageInfo = null;
                    // Only this failure branch sets the caller's writer to null. The manual
                    // failure branch leaves it unchanged.
                    binaryWriter = null;
                }
            }
            else
            {
                CaptureManualResponse resultXnpResponse;

                CaptureManualRequest cmdData = new CaptureManualRequest(state.CameraId, new TSyncTime((TU32)0, (TU32)0u), (TD32)state.Shot.Exposure, (TU32)state.Shot.Gain, state.Shot.Profile);

                resultRequestInfo = m_deviceHandler.SendRequest(cmdData, out resultXnpResponse);

                if (!resultRequestInfo.IsOk)
                {
                    logModel.LogString = new LogMessage("CaptureImageManual_Request in Camera.Capture failed: " + resultRequestInfo.ToString());
                    imageInfo = null;
                }
                else
                {
                    resultRequestInfo = DownloadFile(resultXnpResponse.FileArea, resultXnpResponse.FileName, ref binaryWriter);
                    fileName = (string)resultXnpResponse.FileName;
                    imageInfo = resultXnpResponse.HeaderInfo;
                }
            }

            if (isLocked)
            {
                ResumeRequests();
            }

            return resultRequestInfo;
        }

        /// <summary>
        /// Captures an image with the given camera configuration.
        /// </summary>
        /// <param name="configuration">Input parameters of the capture.</param>
        /// <param name="imageInfo">Image meta informations</param>
        /// <param name="fileName">Complete path of the received image.</param>
        /// <param name="binaryWriter">If not null image will be written to this binary writer; otherwise it will be written to a temporary file.</param>
        /// <returns>IRequestInfo of the result</returns>
        public IRequestInfo CaptureImageSimple(CameraConfiguration configuration, out ComplexRecord imageInfo, out string fileName, ref BinaryWriter binaryWriter)
        {
            ValueRecord imageValues;
            return CaptureImageEx(configuration, out imageInfo, out imageValues, out fileName, ref binaryWriter);
        }

        /// <summary>
        /// Captures an image (auto or manual) of the given camera with the specified configuration.
        /// The video parameters of the configuration are applied for the capture and restored afterwards.
        /// </summary>
        /// <param name="configuration">Input parameters of the capture.</param>
        /// <param name="imageInfo">Image meta informations</param>
        /// <param name="imageValues">Additional image information</param> 
        /// <param name="fileName">Complete path of the received image.</param>
        /// <param name="binaryWriter">If not null image will be written to this binary writer; otherwise it will be written to a temporary file.</param>
        /// <returns>IRequestInfo of the result</returns>
        public IRequestInfo CaptureImageEx(CameraConfiguration configuration, out ComplexRecord imageInfo, out ValueRecord imageValues, out string fileName, ref BinaryWriter binaryWriter)
        {
            IRequestInfo resultRequestInfo;
            IResponseData resultXnpResponse;
            bool isLocked = false;

            if (IsVideoActive)
            {
                PauseRequests();
                isLocked = true;
            }

            // The capture camera's brightness, sharpness and white balance are saved here and
            // restored afterwards. They are taken from configuration.CameraId, the same camera
            // they are applied to.
            TS16 previousBrightness = cameraStates[configuration.CameraId].Brightness;
            TU16 previousSharpness = cameraStates[configuration.CameraId].Sharpness;
            WhiteBalanceMode2 previousWhiteBalance = cameraStates[configuration.CameraId].WhiteBalance;

            // The Pipeline value is passed as the white balance mode.
            SendVgaParameter(configuration.Brightness, configuration.CameraId, configuration.Sharpness, configuration.Pipeline);

            // A locked configuration uses automatic capture. Otherwise Threshold, Timeout and
            // Profile become the scale, delay and settings of a manual capture.
            if (configuration.IsLocked)
            {
                CaptureAutoRequest requestCaptureImageAutoData = new CaptureAutoRequest();
                requestCaptureImageAutoData.Camera = configuration.CameraId;
                resultRequestInfo = m_deviceHandler.SendRequest(requestCaptureImageAutoData, out resultXnpResponse);

                if (resultRequestInfo.IsOk)
                {
                    CaptureAutoResponse resultXnpResponseAuto = (CaptureAutoResponse)resultXnpResponse;
                    fileName = (string)resultXnpResponseAuto.FileName;
                    imageInfo = resultXnpResponseAuto.HeaderInfo;
                    imageValues = resultXnpResponseAuto.ExtraInfo;
                    resultRequestInfo = DownloadFile(resultXnpResponseAuto.FileArea, (TStringA)fileName, ref binaryWriter);
                }
                else
                {
                    logModel.LogString = new LogMessage("CaptureImageAuto2_Request in Camera.CaptureImage failed: " + resultRequestInfo.ToString());
                    fileName = null;
                    imageInfo = null;
                    imageValues = null;
                }
            }
            else
            {
                CaptureManualRequest requestCaptureImageManualData = new CaptureManualRequest();
                requestCaptureImageManualData.Camera = configuration.CameraId;
                requestCaptureImageManualData.Scale = configuration.Threshold;
                requestCaptureImageManualData.Delay = configuration.Timeout;
                requestCaptureImageManualData.ManualSettings = configuration.Profile;
                resultRequestInfo = m_deviceHandler.SendRequest(requestCaptureImageManualData, out resultXnpResponse);
                // This record is built from the request, not the response, and is later set to
                // null if the request fails.
                imageValues = new ValueRecord(requestCaptureImageManualData.Scale, requestCaptureImageManualData.Delay, requestCaptureImageManualData.ManualSettings);

                if (resultRequestInfo.IsOk)
                {
                    CaptureManualResponse resultXnpResponseManual = (CaptureManualResponse)resultXnpResponse;
                    fileName = (string)resultXnpResponseManual.FileName;
                    imageInfo = resultXnpResponseManual.HeaderInfo;
                    resultRequestInfo = DownloadFile(resultXnpResponseManual.FileArea, (TStringA)fileName, ref binaryWriter);
                }
                else
                {
                    logModel.LogString = new LogMessage("CaptureImageManual2_Request in Camera.CaptureImage failed: " + resultRequestInfo.ToString());
                    fileName = null;
                    imageInfo = null;
                    imageValues = null;
                }
            }

            // This restore runs even after a failed capture. It is skipped if an exception
            // escapes, and in that case the pause also stays in effect.
            SendVgaParameter(previousBrightness, configuration.CameraId, previousSharpness, previousWhiteBalance);

            if (isLocked)
            {
                ResumeRequests();
            }

            return resultRequestInfo;
        }
        
        /// <summary>
        /// Starts, the video service
        /// </summary>
        /// <param name="cameraId">CameraId</param>
        /// <param name="zoom">Initial zoom level of the video.</param>
        public IRequestInfo StartVideo(CameraId cameraId, int zoom)
        {
            // The processing task is started before StartVideo2 so that it can receive the first
            // VideoFrame3 events.
            SendTaskWorking();

            var cmdData = new StartVideo2Request(cameraId, (TU32)zoom);

            StartVideo2Response response;
            var requestInfo = m_deviceHandler.SendRequest(cmdData, out response);
            if (!requestInfo.IsOk)
            {
                logModel.LogString = new LogMessage("StartVideo_Request in Camera.StartVideo failed: " + requestInfo.ToString());
                return requestInfo;
            }

            cameraStates[cameraId].Zoom = zoom;

            // The start response itself carries an image, which is published before any frames are
            // requested.
            SendStreamPackages(response.Payload.Data, cameraId, response.Header, CaptureMode.Video, new ValueRecord());
            // The first request is a forced full frame, and a second ordinary request follows it.
            SendFrameRequest(cameraId, true);
            RequestNextFrame(cameraId);

            IsVideoActive = true;
            // m_cameraId changes only after a successful start. Until then CurrentZoom and the
            // focus members act on the previous camera, which at first is the default enum value.
            m_cameraId = cameraId;
            return requestInfo;
        }

        /// <summary>
        /// Stops the video service
        /// </summary>
        /// <param name="cameraId">CameraId</param>
        public IRequestInfo StopVideo(CameraId cameraId)
        {
            bool bSomethingToClose = IsVideoActive;

            if (!bSomethingToClose)
            {
                return new RequestInfo(RequestStatus.OK);
            }

            IResponseData resultResponse;
            StopVideoRequest fiCmdData = new StopVideoRequest(cameraId);
            var requestResult = m_deviceHandler.SendRequest(fiCmdData, out resultResponse);
            if (!requestResult.IsOk)
            {
                return requestResult;
            }

            // The task is stopped only after the device confirms the stop. If the request fails,
            // video is still considered active.
            SendStopWorking();

            IsVideoActive = false;

            return requestResult;
        }

        /// <summary>
        /// Changes the center of the image on a viewfinder camera depending on the mouse coordinates that the user applied to it.
        /// </summary>
        /// <param name="cameraId">Camera ID</param>
        /// <param name="cameraMode">Camera mode</param>
        /// <param name="mouseCursorX">Mouse Coordinate: X value</param>
        /// <param name="mouseCursorY">Mouse Coordinate: Y value</param>
        public IRequestInfo SetVgaCenter(CameraId cameraId, TU32 cameraMode, TU16 mouseCursorX, TU16 mouseCursorY)
        {
            var cmdData = new SetVgaCenterRequest(cameraId, mouseCursorX, mouseCursorY, cameraMode);

            IResponseData responseData;
            IRequestInfo resultRequestInfo = m_deviceHandler.SendRequest(cmdData, out responseData);

            if (!resultRequestInfo.IsOk)
            {
                logModel.LogString = new LogMessage("SetVgaCenter_Request: " + resultRequestInfo);
            }

            return resultRequestInfo;
        }

        /// <summary>
        /// Sends the given camera command to the device.
        /// </summary>
        /// <param name="cameraId">The camera ID</param>
        /// <param name="config">The command configuration.</param>
        public IRequestInfo SendCameraCommand(CameraId cameraId, CaptureConfig config)
        {
            var cmdData = new RequestCameraCommand(config);

            ResponseCameraCommand resultResponseData;
            return m_deviceHandler.SendRequest(cmdData, out resultResponseData);
        }

        /// <summary>
        /// Sets the aim position of the given camera.
        /// </summary>
        /// <param name="cameraId">The camera ID</param>
        /// <param name="thirdValue">Third value of the request.</param>
        /// <param name="firstValue">First value of the request.</param>
        /// <param name="secondValue">Second value of the request.</param>
        public IRequestInfo SetAimPosition(CameraId cameraId, double thirdValue, double firstValue, double secondValue)
        {
            var cmdData = new SetSpotExposureRequest(cameraId, (TD64)firstValue, (TD64)secondValue, (TD64)thirdValue);

            IResponseData resultResponseData;
            return m_deviceHandler.SendRequest(cmdData, out resultResponseData);
        }

        /// <summary>
        /// Disabling the acentric zoom method
        /// </summary>
        /// <param name="cameraId">The camera ID</param>
        public IRequestInfo DisableAcentricZoom(CameraId cameraId)
        {
            var cmdData = new DisableAcentricZoomRequest(cameraId);

            IResponseData resultResponseData;
            IRequestInfo resultRequestInfo = m_deviceHandler.SendRequest(cmdData, out resultResponseData);

            if (!resultRequestInfo.IsOk)
            {
                logModel.LogString = new LogMessage("DisableAcentricZoom_Request: " + resultRequestInfo);
            }
            else
            {
                logModel.LogString = new LogMessage("DisableAcentricZoom_Request: OK", LogFormat.Debug);
            }

            return resultRequestInfo;
        }

        /// <summary>
        /// Enabling the acentric zoom method
        /// </summary>
        /// <param name="cameraId">The camera ID</param>
        public IRequestInfo EnableAcentricZoom(CameraId cameraId)
        {
            var cmdData = new EnableAcentricZoomRequest(cameraId);

            IResponseData resultResponseData;
            IRequestInfo resultRequestInfo = m_deviceHandler.SendRequest(cmdData, out resultResponseData);

            if (!resultRequestInfo.IsOk)
            {
                logModel.LogString = new LogMessage("EnableAcentricZoom_Request: " + resultRequestInfo);
            }
            else
            {
                logModel.LogString = new LogMessage("EnableAcentricZoom_Request: OK", LogFormat.Debug);
            }

            return resultRequestInfo;
        }

        /// <summary>
        /// Sets laser or light on
        /// </summary>
        /// <param name="targetIllumination">target illumination type</param>
        /// <param name="isBlinking">blinking state of light or laser</param>
        /// <param name="blinkingFrqency">light or laser blinking frequency</param>
        public void SetTargetIllumination(OperatingMode2 targetIllumination, bool isBlinking = false, int blinkingFrqency = 1)
        {
            // A blink task is stopped and waited for before any new state is sent. Otherwise its
            // On/Off requests would overwrite the new setting.
            if (m_isBlinkingIllumination)
            {
                m_isBlinkingIllumination = false;
                m_threadBlinkIllumination.Wait();
            }

            SetTargetIlluminationRequest commandData = new SetTargetIlluminationRequest(targetIllumination);

            // Blinking applies only to Lsd mode. In that case the task sends its own On/Off
            // requests, and commandData is never sent.
            if (isBlinking && targetIllumination == OperatingMode2.Lsd)
            {
                // A frequency of 0 would divide by zero when the blink timing is computed, so it
                // is changed to 1 Hz.
                if (blinkingFrqency == 0)
                {
                    blinkingFrqency = 1;
                }

                m_threadBlinkIllumination = new Task(() => this.BlinkIllumination(blinkingFrqency));
                m_threadBlinkIllumination.Start();
                return;
            }

            IResponseData xnPResponseData;
            IRequestInfo requestInfo = m_deviceHandler.SendRequest(commandData, out xnPResponseData);

            if (!requestInfo.IsOk)
            {
                logModel.LogString = new LogMessage("SetTargetIllumination_Request: " + requestInfo);
            }
            else
            {
                logModel.LogString = new LogMessage("SetTargetIllumination_Request: OK", LogFormat.Debug);
            }
        }

        /// <summary>
        /// Changes the zoom of the video of the camera with the given camera id.
        /// </summary>
        /// <param name="cameraId">Camera id</param>
        /// <param name="zoom">Target zoom level.</param>
        public IRequestInfo ZoomVideo(CameraId cameraId, int zoom)
        {
            IRequestInfo requestInfo = new RequestInfo(RequestStatus.OK);

            // The request is skipped when the cached zoom already matches. The cache starts at 1
            // and may not reflect the device.
            if (zoom != cameraStates[cameraId].Zoom)
            {
                var cmdData = new ZoomVideoRequest((TU32)zoom, cameraId);

                // Frame requests are paused during the zoom change and resumed after it, whether
                // or not the zoom succeeded.
                PauseRequests();

                IResponseData xnPResponseData;
                requestInfo = m_deviceHandler.SendRequest(cmdData, out xnPResponseData);

                if (requestInfo.IsOk)
                {
                    cameraStates[cameraId].Zoom = zoom;
                }
                else
                {
                    logModel.LogString = new LogMessage("ZoomVideo_Request in Camera.Zoom failed: " + requestInfo);
                }

                ResumeRequests();
            }

            return requestInfo;
        }

        /// <summary>
        /// Change the brightness and the video parameter of the camera with the given camera id.
        /// </summary>
        /// <param name="cameraId">Camera id</param>
        /// <param name="brightness">Target value to set brightness.</param>
        public IRequestInfo ChangeVideoBrightness(CameraId cameraId, TS16 brightness)
        {
            IRequestInfo requestInfo;

            var targetBrightness = (short)brightness;
            // The allowed brightness range is -10 to 10, inclusive.
            if (targetBrightness < -10)
            {
                throw new ArgumentOutOfRangeException("brightness", "Brightness must be between -10 and 10");
            }
            else if (targetBrightness > 10)
            {
                throw new ArgumentOutOfRangeException("brightness", "Brightness must be between -10 and 10");
            }

            // The device is called only on a change, and the cache is updated only after success,
            // so a failed attempt is retried on the next call.
            if (brightness != cameraStates[cameraId].Brightness)
            {
                var cmdData = new ChangeVideoBrightnessRequest(cameraId, brightness);
                IResponseData xnPResponseData;

                requestInfo = m_deviceHandler.SendRequest(cmdData, out xnPResponseData);

                if (!requestInfo.IsOk)
                {
                    logModel.LogString = new LogMessage("ChangeVideoBrightness_Request in Camera.ChangeVideoBrightness failed: " + requestInfo);
                }
                else
                {
                    cameraStates[cameraId].Brightness = brightness;
                }
            }
            else
                requestInfo = new RequestInfo(RequestStatus.OK);

            return requestInfo;
        }

        /// <summary>
        /// Change the sharpness and the video parameter of the camera with the given camera id.
        /// </summary>
        /// <param name="cameraId">Camera id</param>
        /// <param name="sharpness">Target value to set sharpness.</param>
        public IRequestInfo ChangeVideoSharpness(CameraId cameraId, TU16 sharpness)
        {
            IRequestInfo requestInfo;

            var targetSharpness = (ushort)sharpness;
            // An unsigned value is never below 0, so only the upper bound of 5 has any effect.
            if (targetSharpness < 0)
            {
                throw new ArgumentOutOfRangeException("sharpness", "Sharpness must be between 0 and 5");
            }
            else if (targetSharpness > 5)
            {
                throw new ArgumentOutOfRangeException("sharpness", "Sharpness must be between 0 and 5");
            }

            if (sharpness != cameraStates[cameraId].Sharpness)
            {
                var cmdData = new ChangeVideoSharpnessRequest(cameraId, sharpness);
                IResponseData xnPResponseData;

                requestInfo = m_deviceHandler.SendRequest(cmdData, out xnPResponseData);

                if (!requestInfo.IsOk)
                {
                    logModel.LogString = new LogMessage("ChangeVideoSharpness_Request in Camera.ChangeVideoSharpness failed: " + requestInfo);
                }
                else
                {
                    cameraStates[cameraId].Sharpness = sharpness;
                }
            }
            else
                requestInfo = new RequestInfo(RequestStatus.OK);

            return requestInfo;
        }

        /// <summary>
        /// Changes the white balance to the given value.
        /// </summary>
        /// <param name="cameraId">Camera id.</param>
        /// <param name="whitebalanceMode">The new value for the white balance.</param>
        public IRequestInfo ChangeVideoWhiteBalance(CameraId cameraId, WhiteBalanceMode2 whitebalanceMode)
        {
            IRequestInfo requestInfo;

            // The cached white balance starts at the enum default, so a request for that value is
            // never sent.
            if (whitebalanceMode != cameraStates[cameraId].WhiteBalance)
            {
                ChangeWhiteBalanceRequest cmdData = new ChangeWhiteBalanceRequest(cameraId, whitebalanceMode);

                IResponseData xnPResponseData;
                requestInfo = m_deviceHandler.SendRequest(cmdData, out xnPResponseData);

                if (!requestInfo.IsOk)
                {
                    logModel.LogString = new LogMessage("ChangeVideoWhiteBalance_Request in Camera.ChangeVideoWhiteBalance failed: " + requestInfo);
                }
                else
                {
                    cameraStates[cameraId].WhiteBalance = whitebalanceMode;
                }
            }
            else
                requestInfo = new RequestInfo(RequestStatus.OK);

            return requestInfo;
        }

        /// <summary>
        /// Moves focus to the stepper position for given focus distance
        /// </summary>
        /// <param name="distance">The focus distance.</param>
        public IRequestInfo FocusAbs(TD64 distance)
        {
            IRequestInfo requestInfo;

            // The move is skipped when the cached distance is unchanged. The cache is reset to 0
            // after stepper moves.
            if (cameraStates[m_cameraId].FocusDistance != distance)
            {
                FocusAbsRequest cmdData = new FocusAbsRequest(distance);
                FocusAbsResponse xnPResponseData;
                FocusAbsCompleteEvent xnPEventData;
                // The timeout is the request's default in seconds, converted to milliseconds.
                requestInfo = m_deviceHandler.SendRequestAndWaitForFiEvent(cmdData, (ushort)cmdData.DefaultTimeOut * 1000, out xnPResponseData, out xnPEventData);

                if (requestInfo.IsOk)
                {
                    if ((bool)xnPEventData.Succeeded)
                    {
                        // The reported position is rounded to an integer step, for example 123.6
                        // becomes 124.
                        cameraStates[m_cameraId].FocusPosition = (TU32)Convert.ToInt32((double)xnPEventData.Position);
                    }
                    else
                    {
                        return new RequestInfo(RequestStatus.Failed_RequestCurrentlyNotPossible);
                    }

                    cameraStates[m_cameraId].FocusDistance = distance;
                }
                else
                {
                    logModel.LogString = new LogMessage("FocusAbs_Request in Camera.FocusAbs failed: " + requestInfo);
                }
            }
            else
                requestInfo = new RequestInfo(RequestStatus.OK);

            return requestInfo;
        }

        /// <summary>
        /// Moves focus to stepper position
        /// </summary>
        /// <param name="stepperPosition">The new value for the stepper position.</param>
        public IRequestInfo StepperMoveToPos(TU16 stepperPosition)
        {
            IRequestInfo requestInfo;

            StepperMoveToPosRequest cmdData = new StepperMoveToPosRequest(stepperPosition);
            StepperMoveToPosResponse xnPResponseData;
            StepperMoveComplete2Event xnPEventData;
            requestInfo = m_deviceHandler.SendRequestAndWaitForFiEvent(cmdData, (ushort)cmdData.DefaultTimeOut * 1000, out xnPResponseData, out xnPEventData);

            if (requestInfo.IsOk)
            {
                if ((bool)xnPEventData.Succeeded)
                {
                    cameraStates[m_cameraId].FocusPosition = xnPEventData.Steps;
                    // A move by steps makes the cached distance invalid, so it is cleared to 0.
                    // The next FocusAbs call with a nonzero distance then sends a request.
                    cameraStates[m_cameraId].FocusDistance = 0;
                }
                else
                {
                    return new RequestInfo(RequestStatus.Failed_RequestCurrentlyNotPossible);
                }
            }
            else
            {
                logModel.LogString = new LogMessage("StepperMoveToPos_Request in Camera.StepperMoveToPos failed: " + requestInfo);
            }

            return requestInfo;
        }

        /// <summary>
        /// Gets the current position of the zoom/focus stepper of the current camera.
        /// </summary>
        /// <param name="position">the actual position</param>
        /// <returns></returns>
        public IRequestInfo GetMotorPosition(out int position)
        {
            var cmdData = new RequestGetMotorPosition();

            ResponseGetMotorPosition responseData;
            IRequestInfo resultRequestInfo = m_deviceHandler.SendRequest(cmdData, out responseData);
            if (resultRequestInfo.IsOk)
            {
                position = (ushort)responseData.CurrentPosition;
            }
            else
            {
                position = 0;
                logModel.LogString = new LogMessage("GetMotorPosition_Request in Camera.GetCurrentStepperPosition failed: " + resultRequestInfo);
            }

            return resultRequestInfo;
        }

        /// <summary>
        /// Gets the limits of the zoom/focus stepper of the current camera.
        /// </summary>
        /// <param name="min">the minimum position</param>
        /// <param name="max">the maximum position</param>
        /// <returns></returns>
        public IRequestInfo GetMotorPositionLimits(out int min, out int max)
        {
            var cmdData = new RequestGetStepperLimits();

            ResponseGetStepperLimits responseData;
            IRequestInfo resultRequestInfo = m_deviceHandler.SendRequest(cmdData, out responseData);
            if (resultRequestInfo.IsOk)
            {
                min = (ushort)responseData.MinStepperPosition;
                max = (ushort)responseData.MaxStepperPosition;
            }
            else
            {
                min = 0;
                max = 0;
                logModel.LogString = new LogMessage("GetMotorPositionLimits_Request in Camera.GetStepperLimits failed: " + resultRequestInfo);
            }

            return resultRequestInfo;
        }

        /// <summary>
        /// Gets the focus distance of the current camera.
        /// </summary>
        /// <param name="distance">focus distance</param>
        /// <returns></returns>
        public IRequestInfo GetFocusDistance(out double distance)
        {
            // NaN is returned whenever either request fails.
            distance = double.NaN;

            int motorPosition;
            var resultRequestInfo = GetMotorPosition(out motorPosition);
            if (!resultRequestInfo.IsOk)
            {
                return resultRequestInfo;
            }

            // The motor position is converted to a stepper distance through a second request.
            var cmdData = new RequestGetCurrentStepperDistance(new TU16((ushort)motorPosition));
            ResponseGetCurrentStepperDistance responseData;
            resultRequestInfo = m_deviceHandler.SendRequest(cmdData, out responseData);
            if (resultRequestInfo.IsOk)
            {
                distance = (double)responseData.Distance;
            }
            else
            {
                logModel.LogString = new LogMessage("GetFocusDistance_Request in Camera.GetCurrentStepperDistance failed: " + resultRequestInfo);
            }

            return resultRequestInfo;
        }

        /// <summary>
        /// Manually sets the focus step of the current camera that is sent with each frame request.
        /// </summary>
        /// <param name="focusStep">focus step</param>
        public void SetFocusStep(int focusStep)
        {
            cameraStates[m_cameraId].FocusSpeed = focusStep;
        }

        /// <summary>
        /// Blocks the sending of frame requests.
        /// </summary>
        public void PauseRequests()
        {
            // Frame requests block in SendFrameRequest until ResumeRequests is called. Every call
            // must be paired with a resume, or the worker loop stalls.
            m_manualResetEventWaitLock.Reset();
        }

        /// <summary>
        /// Continues the sending of frame requests.
        /// </summary>
        public void ResumeRequests()
        {
            m_manualResetEventWaitLock.Set();
        }

        /// <summary>
        /// Clears all pending video events and waits until the next requested frame has been received.
        /// </summary>
        /// <param name="cameraId">Camera ID</param>
        public void ClearPendingEvents(CameraId cameraId)
        {
            // Frames that are queued but not yet processed are discarded.
            m_fiQueue.Clear();
            // This makes the next frame request a full frame. The call then blocks with no timeout
            // until SendStreamPackages publishes an image, so it must not be called while video is
            // stopped.
            m_frameRequested = true;
            m_autoResetEventControlLoopLock.WaitOne();
        }

        /// <summary>
        /// Receive binary data to given file
        /// </summary>
        /// <param name="fileAreaPath">The file picked in temporary folder</param>
        /// <param name="fileNameToRead">Complete remote path to read</param>
        /// <param name="binaryWriter">If not null binary data will be written to this binary writer.</param>
        /// <returns>IRequestInfo of the result</returns>
        public IRequestInfo DownloadFile(FileArea fileAreaPath, TStringA fileNameToRead, ref BinaryWriter binaryWriter)
        {
            try
            {
                // Passing a null writer means the transfer writes to a temporary file.
                FileTransferDevice ftDevice = new FileTransferDevice(m_deviceHandler, null);

                ftDevice.ReadFileFromDevice(fileAreaPath, (String)fileNameToRead, binaryWriter);
            }
            catch (Exception e)
            {
                // Any exception from the transfer is turned into a failed result, so it is never
                // thrown to the caller.
                return new RequestInfo(RequestStatus.Failed_FileTransferUnknownError, new GenericError(TU8.MinValue, (TStringA)e.Message));
            }

            return new RequestInfo(RequestStatus.OK);
        }

        #endregion

        #region protected

        /// <summary>
        /// Release resources
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The video task is stopped, and the illumination is switched off, which also ends
                // any blink task. This runs only through Dispose(), not from the finalizer.
                SendStopWorking();
                SetTargetIllumination(OperatingMode2.Off, false, 1);
            }
        }

        #endregion

        #region private

        /// <summary>
        /// Event, that is fired, when a FI event is recieved.
        /// </summary>
        /// <param name="sender">The object, that sends the event.</param>
        /// <param name="fiHeader">The FIHeader.</param>
        /// <param name="fiEvent">The Event</param>
        private void GotFiEvent(object sender, FiHeader fiHeader, IEventData fiEvent)
        {
            if (fiEvent.GetType() == typeof(VideoFrame3Event))
            {
                // Video events that arrive while no processing task is running are dropped, so the
                // queue cannot grow without limit.
                if (!m_isSendingFi)
                {
                    return;
                }

                m_fiQueue.Enqueue(fiEvent);
                // Wakes the worker loop. Because this is an AutoResetEvent, several enqueues may
                // produce a single wake-up, and the loop drains the whole queue to cover that.
                m_autoResetEventNewFrame.Set();
            }
            else if (fiEvent.GetType() == typeof(FocusAbsCompleteEvent))
            {
                Brimeto.Types.TU32 newPosition = Brimeto.Types.TU32.MinValue;

                newPosition = (Brimeto.Types.TU32)System.Convert.ToInt32((double)((FocusAbsCompleteEvent)fiEvent).Position);

                // The position is stored for the active camera, not the camera that sent the
                // event.
                cameraStates[m_cameraId].FocusPosition = newPosition;

                if (StatusMessage != null)
                {
                    StatusMessage(newPosition.ToString());
                }
            }
        }

        /// <summary>
        /// Starts the task that processes the received video events, if it is not running yet.
        /// </summary>
        private void SendTaskWorking()
        {
            // The task is started only when none is running. The flag is set inside the task
            // itself.
            if (m_isSendingFi == false)
            {
                m_taskSend = Task.Factory.StartNew(ThreadingSendPackages, TaskCreationOptions.LongRunning);
            }
        }

        /// <summary>
        /// Stops the task that processes the received video events and waits until it has ended.
        /// </summary>
        private void SendStopWorking()
        {
            if (m_isSendingFi)
            {
                m_isSendingFi = false;

                m_autoResetEventNewFrame.Set();

                // Blocks until the loop has left, so the caller knows no more images will be
                // published. If the loop is itself blocked by PauseRequests in SendFrameRequest,
                // this wait does not return.
                m_autoResetEventExitSendingLoop.WaitOne();
            }
        }

        /// <summary>
        /// Processes the received video events: single images are passed on directly,
        /// split images are assembled first. After each image the next frame is requested.
        /// If no event arrives in time while the video is active, new frames are requested.
        /// </summary>
        private void ThreadingSendPackages()
        {
            // Set on this worker thread rather than in SendTaskWorking, so a second call to
            // SendTaskWorking made before this line runs can start a second loop.
            m_isSendingFi = true;

            do
            {
                // With no signal for 10 seconds the wait returns false. If video is still active,
                // a forced full frame is requested and then an ordinary one, so the stream
                // restarts after a lost frame or a lost request.
                bool result = m_autoResetEventNewFrame.WaitOne(10000);
                if (!result && (IsVideoActive & m_isSendingFi))
                {
                    SendFrameRequest(m_cameraId, true);
                    RequestNextFrame(m_cameraId);
                    continue;
                }

                // SendStopWorking clears m_isSendingFi and then sets m_autoResetEventNewFrame.
                // This check makes the loop leave at once instead of draining the queue first.
                if (!m_isSendingFi)
                {
                    break;
                }

                while (m_fiQueue.Count > 0)
                {
                    VideoFrame3Event eventVideoImage = (VideoFrame3Event)m_fiQueue.Dequeue();

                    if (eventVideoImage == null)
                    {
                        continue;
                    }

                    // SendFrameRequest reads the sequence number recorded here to decide when to
                    // request a periodic full frame.
                    SequenceNumber = eventVideoImage.Sequence;

                    // A Quality of 1 marks an image that arrives in one event. It is passed on
                    // directly and not added to the reassembly buffer.
                    if (eventVideoImage.Quality == (TU8)1)
                    {
                        SendStreamPackages(eventVideoImage.Payload.Data, eventVideoImage.Camera, eventVideoImage.Exposure, eventVideoImage.Mode, eventVideoImage.ImageInfo);
                        RequestNextFrame(eventVideoImage.Camera);
                        continue;
                    }

                    // A Flags value of 1 marks the first part of a split image, so a fresh buffer
                    // is started and any half-built image is dropped.
                    if (eventVideoImage.Flags == (TU8)1)
                    {
                        m_ms = new MemoryStream();
                    }

                    // Parts that arrive before any first part are skipped, because there is no
                    // buffer to append them to.
                    if (m_ms == null)
                    {
                        continue;
                    }

                    m_ms.Write(eventVideoImage.Payload.Data, 0, eventVideoImage.Payload.Length);
                    // Quality appears to give the part count and Flags the index of this part. The
                    // image is complete only when they match, for example the third part of a
                    // three-part image.
                    if (eventVideoImage.Flags != eventVideoImage.Quality)
                    {
                        continue;
                    }

                    // m_ms is not reset after this point, so a stray later part with no new first
                    // part is appended to the old buffer.
                    SendStreamPackages(m_ms.ToArray(), eventVideoImage.Camera, eventVideoImage.Exposure, eventVideoImage.Mode, eventVideoImage.ImageInfo);
                    RequestNextFrame(eventVideoImage.Camera);
                }
            }
            while (m_isSendingFi);

            m_autoResetEventExitSendingLoop.Set();
        }

        /// <summary>
        /// Requests the next frame of the given camera.
        /// </summary>
        /// <param name="cameraId">Camera ID</param>
        private void RequestNextFrame(CameraId cameraId)
        {
            SendFrameRequest(cameraId, false);
        }

        /// <summary>
        /// Sends a frame request to the device. A full frame is requested periodically,
        /// when a frame is awaited or when it is forced.
        /// </summary>
        /// <param name="cameraId">Camera ID</param>
        /// <param name="forceFullFrame">True to request a full frame.</param>
        private void SendFrameRequest(CameraId cameraId, bool forceFullFrame)
        {
            // Blocks while PauseRequests is in effect. This keeps frame requests off the link
            // while a capture, zoom or caller-held pause is running, and it also blocks the worker
            // loop that calls this.
            m_manualResetEventWaitLock.WaitOne();

            // The frame counter increments on every request, including ones whose SendEvent fails.
            IssueVideoFrame3Event frameRequest = new IssueVideoFrame3Event((TU8)cameraStates[cameraId].FocusSpeed, default(FrameKind2), cameraId, (TU32)m_frameCounter++);

            // A full frame is requested when the last sequence number is a multiple of
            // SendRetryInterval (0, 30, 60 and so on, with the default 30), when
            // ClearPendingEvents is waiting, or when forced. The non-short-circuit | still
            // evaluates every operand.
            if (((int)SequenceNumber % SendRetryInterval == 0 || m_frameRequested) | forceFullFrame)
            {
                frameRequest.Kind = FrameKind2.Full;
            }

            try
            {
                // Send failures are swallowed. A lost request is made up for by the 10-second
                // timeout in ThreadingSendPackages.
                m_deviceHandler.SendEvent(frameRequest);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets the brightness, sharpness and the video parameter of the camera with the given camera id.
        /// </summary>
        /// <param name="cameraId">Camera id</param>
        /// <param name="brightness">Target value to set brightness.</param>
        /// <param name="sharpness">Target value to set sharpness.</param>
        /// <param name="whitebalanceMode">Target value to set the whitebalance.</param>
        private void SendVgaParameter(TS16 brightness, CameraId cameraId, TU16 sharpness, WhiteBalanceMode2 whitebalanceMode)
        {
            ChangeVideoBrightness(cameraId, brightness);
            ChangeVideoSharpness(cameraId, sharpness);
            ChangeVideoWhiteBalance(cameraId, whitebalanceMode);
        }

        /// <summary>
        /// Passes a complete image on to the subscribers and signals a waiting frame request.
        /// </summary>
        /// <param name="data">Image to be send.</param>
        /// <param name="cameraId">Camera ID.</param>
        /// <param name="header">Information about the image to be send.</param>
        /// <param name="mode">Mode of the image.</param>
        /// <param name="imageValues">Additional image information.</param>
        private void SendStreamPackages(byte[] data, CameraId cameraId, ComplexRecord header, CaptureMode mode, ValueRecord imageValues)
        {
            // Empty payloads are dropped, so subscribers never receive a zero-length image.
            if (data.Length == 0)
            {
                return;
            }

            var imageInfo = header;

            // Releases a caller blocked in ClearPendingEvents. This runs only for non-empty
            // images, so an empty payload keeps that caller waiting.
            if (m_frameRequested)
            {
                m_frameRequested = false;
                m_autoResetEventControlLoopLock.Set();
            }

            ImageDataEventArgs imageDataProcess = new ImageDataEventArgs(cameraId, data, imageInfo, mode, imageValues);
            this.ProcessImageData(imageDataProcess);
        }

        /// <summary>
        /// Send assembled image data to subscribers.
        /// </summary>
        /// <param name="fiData">Image data to be send.</param>
        private void ProcessImageData(ImageDataEventArgs fiData)
        {
            ImageReceivedHandler handlerProcessImage = ImageReceived;

            if (handlerProcessImage != null)
            {
                handlerProcessImage(this, fiData);
            }
        }

        /// <summary>
        /// Blinks the illumination with the given frequency until "SetTargetIllumination(...)" is called again.
        /// </summary>
        /// <param name="frequency">Blinking frequency in Hz.</param>
        private void BlinkIllumination(int frequency)
        {
            // The flag is set here on the task, not by the caller. If SetTargetIllumination is
            // called before the task reaches this line, it sees false, does not wait, and the
            // blink loop then keeps running.
            m_isBlinkingIllumination = true;

            SetTargetIlluminationRequest commandOn = new SetTargetIlluminationRequest(OperatingMode2.On);
            SetTargetIlluminationRequest commandOff = new SetTargetIlluminationRequest(OperatingMode2.Off);
            // This is the duty cycle: the light is on for half of each period. At 2 Hz it is on
            // for 250 ms and off for 250 ms. A negative frequency gives negative timeouts, which
            // WaitOne rejects.
            double time = 0.5;

            // This event is never set, so WaitOne serves only as a sleep. A stop request takes
            // effect only at the end of the current period.
            ManualResetEvent mre = new ManualResetEvent(false);

            while (m_isBlinkingIllumination)
            {
                IResponseData xnPResponseData;
                IRequestInfo requestInfo = m_deviceHandler.SendRequest(commandOn, out xnPResponseData);

                mre.WaitOne((int)(1000 * time / frequency));

                requestInfo = m_deviceHandler.SendRequest(commandOff, out xnPResponseData);

                mre.WaitOne((int)(1000 * (1 - time) / frequency));

                // Only the result of the Off request is checked. A failed On request is not
                // logged.
                if (!requestInfo.IsOk)
                {
                    logModel.LogString = new LogMessage("SetTargetIllumination_Request: " + requestInfo);
                }
            }
        }
        #endregion private

        #region nested types

        internal class CameraState
        {
            public WhiteBalanceMode2 WhiteBalance;

            public TD64 FocusDistance = 0;
            public int Zoom = 1;

            public TU32 FocusPosition = 0;
            public int FocusSpeed = 50;

            public TS16 Brightness = 0;
            public TU16 Sharpness = 0;
        }

        internal delegate void ImageReceivedHandler(object sender, ImageDataEventArgs e);

        internal delegate void StatusMessageHandler(string message);

        #endregion
    }
}
