using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Video;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Video;

namespace App.Variables
{
    /// <summary>
    /// Video of one camera: the instrument streams H.264 frames while the video runs.
    /// </summary>
    internal class CameraVideoFeature : CameraFeatureVideoBase
    {
        private readonly XnpCameraSensor sensor;
        private readonly ImagingCameraBase camera;

        public CameraVideoFeature(XnpCameraSensor sensor, ImagingCameraBase camera)
        {
            this.sensor = sensor;
            this.camera = camera;
        }

        public override void StartVideo(IEnumerable<IVideoCaptureParameter> captureParameters)
        {
            // The connection is checked before CommandBegin, so a failed check opens no command
            // that would need ending.
            sensor.CheckConnected();
            sensor.CommandBegin("StartVideo");
            try
            {
                // Starting is set before the instrument call. On failure the catch sets Stopped
                // before rethrowing, and the finally block then ends the command.
                VideoStreamingState = StreamingState.Starting;
                sensor.Instrument.StartCapture(captureParameters, camera.CameraInfo);
                VideoStreamingState = StreamingState.Streaming;
            }
            catch
            {
                VideoStreamingState = StreamingState.Stopped;
                throw;
            }
            finally
            {
                sensor.CommandEnd();
            }
        }

        public override void StopVideo()
        {
            sensor.CheckConnected();
            sensor.CommandBegin("StopVideo");
            try
            {
                // The finally block sets Stopped whether StopCamera succeeds or throws.
                VideoStreamingState = StreamingState.Stopping;
                sensor.Instrument.StopCamera(camera.CameraInfo);
            }
            finally
            {
                VideoStreamingState = StreamingState.Stopped;
                sensor.CommandEnd();
            }
        }

        /// <summary>
        /// The video starts again with the new parameters.
        /// </summary>
        public override void ChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters)
        {
            // No stop is sent first. The state goes through Starting to Streaming again, and a
            // failed restart leaves the video Stopped.
            StartVideo(captureParameters);
        }

        public override IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes()
        {
            yield return CaptureParameterType.Brightness;
            yield return CaptureParameterType.Sharpness;
            yield return CaptureParameterType.WhiteBalance;
            yield return CaptureParameterType.VideoQuality;
        }

        public override bool IsSupported(CaptureParameterType captureParameterType)
        {
            return ListSupportedCaptureParameterTypes().Contains(captureParameterType);
        }

        /// <summary>
        /// Brightness and white balance are those of a captured image.
        /// </summary>
        public override ICaptureParameter CreateCaptureParameter(CaptureParameterType type)
        {
            if (!IsSupported(type))
            {
                throw new System.ArgumentException("Unsupported capture parameter type.", "type");
            }

            switch (type)
            {
                case CaptureParameterType.Sharpness:
                    // CameraConfiguration accepts 0 to 5.
                    return new CaptureParameterSharpness(5, 0);
                case CaptureParameterType.VideoQuality:
                    return new CaptureParameterVideoQuality(0.5);
                default:
                    // Brightness and WhiteBalance come from the image feature, so FeatureImage
                    // must be set and must implement ICameraFeature.
                    return ((ICameraFeature)camera.FeatureImage).CreateCaptureParameter(type);
            }
        }

        /// <summary>
        /// Passes a frame the instrument sent to the subscribers while the video starts or runs.
        /// </summary>
        internal void ProvideFrame(byte[] data)
        {
            // Frames pass while the state is Starting, Streaming or Stopping. They are dropped
            // only once the state is Stopped.
            if (VideoStreamingState != StreamingState.Stopped)
            {
                // The MemoryStream wraps data without copying it. Every frame reports automatic
                // white balance and zeros, whatever parameters the video was started with.
                OnVideoUpdate(new VideoStreamingUpdateEventArgs(new CapturedImage(ImageFormatType.H264, new MemoryStream(data), WhiteBalanceType.Automatic, null, camera.Properties, 0.0, 0, 0)));
            }
        }
    }
}
