/*
 * Adapts a proxy video feature to the public camera video interface. Handlers subscribed to the
 * two events are kept by listener bridge containers, which register and unregister listeners on
 * the proxy through the proxy methods handed to them in the constructor. Start and change calls
 * convert the capture parameters to the proxy's vector type and forward them, and stop forwards
 * directly. Each Begin/End pair runs the matching synchronous call through AsyncHelper. The
 * streaming state is read from the proxy on every access and mapped back to the public enum.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image;
using Brimeto.Brasatec.DriverProxy.Common;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Features;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Video;

namespace ImagingProperties
{
    internal class CameraVideoFeature : CameraFeatureAdapter, ICameraFeatureVideo, ICameraFeature
    {
        /// <summary>
        /// Holds the subscribed frame-update handlers and uses the add/remove delegates given at
        /// construction to attach or detach the matching listener on the proxy.
        /// </summary>
        private readonly ListenerBridgeContainer<VideoStreamingUpdateEventArgs, VideoUpdateListener> videoUpdateListeners;
        private readonly ListenerBridgeContainer<StreamingStateChangedEventArgs, StreamingStateListener> streamingStateListeners;
        private readonly ICommunicatorProxy communicator;

        /// <summary>
        /// The same object passed to the base constructor, kept here under its video-specific type
        /// so the video calls need no conversion.
        /// </summary>
        private ICameraFeatureVideoProxy videoProxy;

        public event EventHandler<VideoStreamingUpdateEventArgs> VideoUpdate
        {
            add
            {
                videoUpdateListeners.Add(value);
            }
            remove
            {
                videoUpdateListeners.Remove(value);
            }
        }

        public event EventHandler<StreamingStateChangedEventArgs> VideoStreamingStateChanged
        {
            add
            {
                streamingStateListeners.Add(value);
            }
            remove
            {
                streamingStateListeners.Remove(value);
            }
        }

        public CameraVideoFeature(ProxySensor sensor, ICameraFeatureVideoProxy proxy)
            : base(CameraFeatureType.Video, proxy)
        {
            videoProxy = proxy;
            // Proxy method groups are passed rather than called, so the container decides when a
            // listener is actually added to or removed from the proxy side.
            videoUpdateListeners = new ListenerBridgeContainer<VideoStreamingUpdateEventArgs, VideoUpdateListener>(sensor, proxy.addVideoStreamingUpdateListener, proxy.removeVideoStreamingUpdateListener);
            streamingStateListeners = new ListenerBridgeContainer<StreamingStateChangedEventArgs, StreamingStateListener>(sensor, proxy.addStreamingStateChangedListener, proxy.removeStreamingStateChangedListener);
        }

        public StreamingState VideoStreamingState
        {
            get
            {
                // Reads the proxy state on each access and maps it to the public enum by
                // value-to-key lookup in the StreamingStateListener table.
                return MappingTable<StreamingStateListener.StreamingStateMap, StreamingState, StreamingStateProxy>.Map.MapValueToKey(videoProxy.getVideoStreamingState());
            }
        }

        public void StartVideo(IEnumerable<IVideoCaptureParameter> captureParameters)
        {
            if (communicator != null)
            {
                videoProxy.setCommunicator(communicator);
            }
            // CameraAdapter flattens the parameter sequence into the proxy vector before the call.
            videoProxy.startVideo(CameraAdapter.ToCaptureParameterVector(captureParameters));
        }

        public IAsyncResult BeginStartVideo(IEnumerable<IVideoCaptureParameter> videoCaptureParameters, AsyncCallback callback, object state)
        {
            // The lambda captures the sequence itself, so it is enumerated when the deferred
            // StartVideo runs, not when BeginStartVideo is called.
            return AsyncHelper.BeginMethod(() => StartVideo(videoCaptureParameters), callback, state);
        }

        public void EndStartVideo(IAsyncResult asyncResult)
        {
            // Takes the result returned by BeginStartVideo and completes that pending call through
            // AsyncHelper.
            AsyncHelper.EndMethod(asyncResult);
        }

        public void StopVideo()
        {
            videoProxy.stopVideo();
        }

        public IAsyncResult BeginStopVideo(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(StopVideo, callback, state);
        }

        public void EndStopVideo(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public void ChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters)
        {
            // Sends a new parameter set to the proxy, converted the same way as in StartVideo.
            videoProxy.changeVideo(CameraAdapter.ToCaptureParameterVector(captureParameters));
        }

        public IAsyncResult BeginChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters, AsyncCallback callback, object state)
        {
            // As with BeginStartVideo, the parameters are captured and enumerated only when the
            // deferred ChangeVideo runs.
            return AsyncHelper.BeginMethod(delegate
            {
                ChangeVideo(captureParameters);
            }, callback, state);
        }

        public void EndChangeVideo(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }
    }
}
