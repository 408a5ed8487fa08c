using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Video;

namespace Brimeto.Brasatec.Interfaces.Vision.Camera
{
    /// <summary>
    /// The camera feature that streams video.
    /// </summary>
    public interface ICameraFeatureVideo : ICameraFeature
    {
        /// <summary>
        /// Event indicating a new video image.
        /// </summary>
        event EventHandler<VideoStreamingUpdateEventArgs> VideoUpdate;

        /// <summary>
        /// Event indicating that the video streaming state changed.
        /// </summary>
        event EventHandler<StreamingStateChangedEventArgs> VideoStreamingStateChanged;

        /// <summary>
        /// Gets the video streaming state.
        /// </summary>
        StreamingState VideoStreamingState { get; }

        /// <summary>
        /// Starts the video.
        /// </summary>
        void StartVideo(IEnumerable<IVideoCaptureParameter> captureParameters);

        /// <summary>
        /// Begin an asynchronous request to start the video.
        /// </summary>
        IAsyncResult BeginStartVideo(IEnumerable<IVideoCaptureParameter> videoCaptureParameters, AsyncCallback callback, Object state);

        /// <summary>
        /// Waits for the pending asynchronous request to finish starting the video.
        /// </summary>
        void EndStartVideo(IAsyncResult asyncResult);

        /// <summary>
        /// Stops the video.
        /// </summary>
        void StopVideo();

        /// <summary>
        /// Begin an asynchronous request to stop the video.
        /// </summary>
        IAsyncResult BeginStopVideo(AsyncCallback callback, Object state);

        /// <summary>
        /// Waits for the pending asynchronous request to finish stopping the video.
        /// </summary>
        void EndStopVideo(IAsyncResult asyncResult);

        /// <summary>
        /// Changes the parameters of the running video.
        /// </summary>
        void ChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters);

        /// <summary>
        /// Begin an asynchronous request to change the video.
        /// </summary>
        IAsyncResult BeginChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters, AsyncCallback callback, Object state);

        /// <summary>
        /// Waits for the pending asynchronous request to finish changing the video.
        /// </summary>
        void EndChangeVideo(IAsyncResult asyncResult);
    }
}
