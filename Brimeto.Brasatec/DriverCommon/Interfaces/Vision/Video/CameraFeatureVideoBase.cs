/*
 * Base class for a camera's video feature, always reporting its feature type as Video. Subclasses
 * implement starting, stopping and changing a stream plus the capture-parameter queries, and
 * inherit Begin/End wrappers, the streaming-state property and two events. Subclasses report
 * progress by assigning VideoStreamingState, which raises VideoStreamingStateChanged only on a
 * real change. They pass stream updates to VideoUpdate subscribers by calling OnVideoUpdate.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Property;
using Brimeto.Brasatec.Interfaces.Vision.Video;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Video
{
    public abstract class CameraFeatureVideoBase : ICameraFeatureVideo
    {
        public event EventHandler<VideoStreamingUpdateEventArgs> VideoUpdate;
        /// <summary>
        /// The state starts as Stopped, so a new instance reports no stream until a subclass
        /// changes it.
        /// </summary>
        private StreamingState _videoStreamingState = StreamingState.Stopped;

        public event EventHandler<StreamingStateChangedEventArgs> VideoStreamingStateChanged;
        public StreamingState VideoStreamingState
        {
            get { return _videoStreamingState; }
            protected set
            {
                // Assigning the current state again does nothing, so subscribers see one event per
                // transition. For example, assigning Stopped while already Stopped raises no
                // event.
                if (value != _videoStreamingState)
                {
                    _videoStreamingState = value;
                    if (VideoStreamingStateChanged!= null)
                        VideoStreamingStateChanged(this, new StreamingStateChangedEventArgs(_videoStreamingState));
                }
            }
        }

        #region APM Methods
        public virtual IAsyncResult BeginStartVideo(IEnumerable<IVideoCaptureParameter> videoCaptureParameters, AsyncCallback callback,
            object state)
        {
            // Each Begin method hands its matching synchronous operation and arguments to
            // AsyncHelper, and the paired End method passes the IAsyncResult back to AsyncHelper.
            // The pairs are virtual, so a subclass can override them.
            return AsyncHelper.BeginMethod(StartVideo, videoCaptureParameters, callback, state);
        }
        public virtual void EndStartVideo(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public virtual IAsyncResult BeginStopVideo(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(StopVideo, callback, state);
        }
        public virtual void EndStopVideo(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public virtual IAsyncResult BeginChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters, AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(ChangeVideo, captureParameters, callback, state);
        }
        public virtual void EndChangeVideo(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }
        #endregion

        #region Virtual/Abstract Methods
        public abstract void StartVideo(IEnumerable<IVideoCaptureParameter> captureParameters);
        public abstract void StopVideo();
        public abstract void ChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters);
        public abstract bool IsSupported(CaptureParameterType captureParameterType);
        public abstract ICaptureParameter CreateCaptureParameter(CaptureParameterType type);
        public abstract IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();
        #endregion

        public CameraFeatureType FeatureType
        {
            get { return CameraFeatureType.Video; }
        }
        /// <summary>
        /// Subclasses call this to raise VideoUpdate; nothing happens when no handler is attached.
        /// </summary>
        protected void OnVideoUpdate(VideoStreamingUpdateEventArgs eventArgs)
        {
            if (VideoUpdate != null)
                VideoUpdate(this, eventArgs);
        }
    }
}
