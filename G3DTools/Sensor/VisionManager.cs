using System;
using System.Linq;
using Melvovex;
using MessageDefine;
using Brimeto.Brasatec.Interfaces.Utilities.Point;
using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Focus;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Property;
using Brimeto.Brasatec.Interfaces.Vision.Video;

namespace G3DTools.Sensor
{
    /// <summary>
    /// The live view: the video stream of one camera at a time, its zoom and image settings, and the
    /// geometry of the latest frame. Every call is a no-op unless a valid sensor is connected.
    /// </summary>
    public static class VisionManager
    {
        private static ICamera _camera;
        private static ICameraFeatureVideo _video;
        private static ICaptureParameterVideoDigitalZoom _zoom;
        private static ICaptureParameterBrightness _brightness;
        private static ICaptureParameterSharpness _sharpness;
        private static ICaptureParameterWhiteBalance _whiteBalance;
        private static ImageContainer _image;

        /// <summary>
        /// Receives each frame of the running stream, on the driver's thread.
        /// </summary>
        public static Action<VisionStreamData> NotifyVisionStreamData;

        /// <summary>
        /// Zoom steps run from 1 to the camera's number of steps; 0 while no stream runs.
        /// </summary>
        public static int ZoomLevel => _zoom?.ZoomStep ?? 0;

        public static int MaxZoomLevel => _zoom?.NumberOfSteps ?? 0;

        public static int MinZoomLevel => _zoom == null ? 0 : 1;

        /// <summary>
        /// The image settings of the running stream, the stored ones while none runs.
        /// </summary>
        public static int Brightness => _brightness?.Brightness ?? SensorDataManager.Brightness;

        public static int Sharpness => _sharpness?.SharpnessModifier ?? SensorDataManager.Sharpness;

        public static WhiteBalanceType WhiteBalance => _whiteBalance?.WhiteBalanceType ?? SensorDataManager.WhiteBalance;

        /// <summary>
        /// The latest frame's geometry; NaN and false while there is none.
        /// </summary>
        public static bool IsFlipped => _image != null && _image.IsImageFlipped;

        public static double HorizontalFieldOfView => _image?.HorizontalFieldOfView ?? double.NaN;

        public static double VerticalFieldOfView => _image?.VerticalFieldOfView ?? double.NaN;

        public static bool IsEnableFocus => _camera != null && _camera.HasFeature(CameraFeatureType.Focus);

        /// <summary>
        /// Stops the running stream and starts the one of <paramref name="cameraInformation"/> at zoom
        /// step <paramref name="zoom"/> with the stored image settings. True once queued.
        /// </summary>
        public static bool StartVideo(CameraInformation cameraInformation, int zoom)
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected) { return false; }

            try
            {
                var vision = SensorManager.GetInterface<IBrasatecVision>();
                if (vision != null && vision.HasCamera(cameraInformation))
                {
                    SensorManager.EnqueueCommand(id =>
                    {
                        try
                        {
                            StopVideo();
                            _camera = vision.GetCamera(cameraInformation);
                            _video = _camera.GetFeature(CameraFeatureType.Video);
                            _zoom = CreateParameter<ICaptureParameterVideoDigitalZoom>(CaptureParameterType.VideoDigitalZoom);
                            _brightness = CreateParameter<ICaptureParameterBrightness>(CaptureParameterType.Brightness);
                            _sharpness = CreateParameter<ICaptureParameterSharpness>(CaptureParameterType.Sharpness);
                            _whiteBalance = CreateParameter<ICaptureParameterWhiteBalance>(CaptureParameterType.WhiteBalance);
                            // Stored values outside what this camera takes are brought into its range.
                            if (_zoom != null) { _zoom.ZoomStep = Math.Clamp(zoom, 1, _zoom.NumberOfSteps); }
                            if (_brightness != null) { _brightness.Brightness = Math.Clamp(SensorDataManager.Brightness, _brightness.MinBrightness, _brightness.MaxBrightness); }
                            if (_sharpness != null) { _sharpness.SharpnessModifier = Math.Clamp(SensorDataManager.Sharpness, 0, _sharpness.MaxSharpnessValue); }
                            if (_whiteBalance != null && _whiteBalance.IsSupported(SensorDataManager.WhiteBalance)) { _whiteBalance.WhiteBalanceType = SensorDataManager.WhiteBalance; }

                            Logger.Info($"StartVideo() : Camera=[{cameraInformation}], Zoom=[{ZoomLevel}]");
                            _video.VideoUpdate += OnVideoUpdate;
                            _video.StartVideo(ListParameters());
                        }
                        catch (Exception ex) { SensorManager.ErrorExt(ex, "StartVideo()"); }
                    }, false);
                    return true;
                }
            }
            catch (Exception ex) { SensorManager.ErrorExt(ex); }
            return false;
        }

        public static bool ChangeZoom(int zoom)
        {
            return ChangeVideo(_zoom, () => _zoom.ZoomStep = zoom);
        }

        /// <summary>
        /// The image settings are stored as well, for the next stream.
        /// </summary>
        public static bool ChangeBrightness(int brightness)
        {
            return ChangeVideo(_brightness, () =>
            {
                _brightness.Brightness = brightness;
                SensorDataManager.Brightness = brightness;
            });
        }

        public static bool ChangeSharpness(int sharpness)
        {
            return ChangeVideo(_sharpness, () =>
            {
                _sharpness.SharpnessModifier = sharpness;
                SensorDataManager.Sharpness = sharpness;
            });
        }

        public static bool ChangeWhiteBalance(WhiteBalanceType whiteBalance)
        {
            return ChangeVideo(_whiteBalance, () =>
            {
                _whiteBalance.WhiteBalanceType = whiteBalance;
                SensorDataManager.WhiteBalance = whiteBalance;
            });
        }

        /// <summary>
        /// The instrument's angles to what the latest frame shows at the pixel (column and row from
        /// 0 to 1); null while there is no frame.
        /// </summary>
        public static Spherical3DPoint PixelToAngles(double normColumn, double normRow)
        {
            var image = _image;
            return image?.PixelToAngles(normColumn, normRow, image.ImageSlopeDistance);
        }

        /// <summary>
        /// Automatic focus on the target, or the predefined (manual) focus.
        /// </summary>
        public static bool ChangeFocusMode(bool isAuto)
        {
            return Focus(focus => focus.FocusMode = isAuto ? FocusMode.Pinpoint : FocusMode.Predefined, $"FocusMode=[{isAuto}]");
        }

        public static bool SetFocusDistance(double distance)
        {
            return Focus(focus => focus.FocusToDistance(distance), $"FocusToDistance=[{distance}]");
        }

        /// <summary>
        /// Stops the running stream.
        /// </summary>
        public static void Dispose()
        {
            if (_video == null || !SensorManager.IsValidSensor) { return; }

            SensorManager.EnqueueCommand(id =>
            {
                try
                {
                    StopVideo();
                }
                catch (Exception ex) { SensorManager.ErrorExt(ex, "StopVideo()"); }
            }, false);
        }

        private static void StopVideo()
        {
            var video = _video;
            _video = null;
            _camera = null;
            _zoom = null;
            _brightness = null;
            _sharpness = null;
            _whiteBalance = null;
            _image = null;
            if (video != null)
            {
                video.VideoUpdate -= OnVideoUpdate;
                Logger.Info("StopVideo()");
                video.StopVideo();
            }
        }

        /// <summary>
        /// Changes one setting of the running stream at once (an invalid value throws and gives
        /// false), then queues the stream's change.
        /// </summary>
        private static bool ChangeVideo(ICaptureParameter parameter, Action change)
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected || _video == null || parameter == null) { return false; }

            try
            {
                change();
                var video = _video;
                SensorManager.EnqueueCommand(id =>
                {
                    try
                    {
                        Logger.Info($"ChangeVideo() : {parameter.Type}");
                        video.ChangeVideo(ListParameters());
                    }
                    catch (Exception ex) { SensorManager.ErrorExt(ex, "ChangeVideo()"); }
                }, false);
                return true;
            }
            catch (Exception ex) { SensorManager.ErrorExt(ex); }
            return false;
        }

        private static bool Focus(Action<ICameraFeatureFocus> action, string log)
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected || !IsEnableFocus) { return false; }

            var focus = _camera.GetFeature(CameraFeatureType.Focus);
            SensorManager.EnqueueCommand(id =>
            {
                try
                {
                    Logger.Info(log);
                    action(focus);
                }
                catch (Exception ex) { SensorManager.ErrorExt(ex, log); }
            }, false);
            return true;
        }

        private static T CreateParameter<T>(CaptureParameterType type) where T : class, ICaptureParameter
        {
            return _video.IsSupported(type) ? _video.CreateCaptureParameter(type) as T : null;
        }

        private static IVideoCaptureParameter[] ListParameters()
        {
            return new ICaptureParameter[] { _zoom, _brightness, _sharpness, _whiteBalance }.OfType<IVideoCaptureParameter>().ToArray();
        }

        /// <summary>
        /// Hands each frame on with its geometry: the telescope's line of sight is placed at the last
        /// measured distance, or at the default one before any measurement.
        /// </summary>
        private static void OnVideoUpdate(object sender, VideoStreamingUpdateEventArgs e)
        {
            var capture = e.Image as IImageCapture;
            try
            {
                _image = capture != null && capture.HasProperty(ImagingPropertyType.Intrinsic)
                    ? ImageContainer.Create(capture, SensorDataManager.Sd > 0 ? SensorDataManager.Sd : double.NaN)
                    : null;
            }
            catch (Exception ex)
            {
                _image = null;
                SensorManager.ErrorExt(ex, "ImageContainer.Create()");
            }

            var beam = _image?.GetTelescopeBeam(_image.ImageSlopeDistance);
            NotifyVisionStreamData?.Invoke(new VisionStreamData
            {
                Stream = capture?.Stream,
                IsFlipped = IsFlipped,
                IsLocked = TargetsManager.IsLocked,
                IsPrism = TargetsManager.IsPrism,
                TelescopeBeam = beam == null ? null : new[] { beam.X, beam.Y }
            });
        }
    }
}
