using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;

namespace Brimeto.Brasatec.Interfaces.Vision.Camera
{
    /// <summary>
    /// The camera feature that takes panoramas.
    /// </summary>
    public interface ICameraFeaturePanorama : ICameraFeature
    {
        /// <summary>
        /// Event indicating that the panorama state changed.
        /// </summary>
        event EventHandler<PanoramaStateChangedEventArgs> PanoramaStateChanged;

        /// <summary>
        /// Event indicating a new image of the panorama.
        /// </summary>
        event EventHandler<PanoramaUpdateEventArgs> PanoramaImage;

        /// <summary>
        /// Event indicating the progress of the panorama.
        /// </summary>
        event EventHandler<PanoramaStatusUpdateEventArgs> PanoramaStatusUpdate;

        /// <summary>
        /// Gets the panorama state.
        /// </summary>
        PanoramaState State { get; }

        /// <summary>
        /// Starts a panorama.
        /// </summary>
        void StartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters);

        /// <summary>
        /// Begin an asynchronous request to start a panorama.
        /// </summary>
        IAsyncResult BeginStartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters, AsyncCallback callback, Object state);

        /// <summary>
        /// Begin an asynchronous request to start a panorama.
        /// </summary>
        IAsyncResult BeginStartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters, AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous request to finish the panorama.
        /// </summary>
        void EndStartPanorama(IAsyncResult asyncResult);

        /// <summary>
        /// Stops the running panorama.
        /// </summary>
        void StopPanorama();

        /// <summary>
        /// Begin an asynchronous request to stop the panorama.
        /// </summary>
        IAsyncResult BeginStopPanorama(AsyncCallback callback, Object state);

        /// <summary>
        /// Begin an asynchronous request to stop the panorama.
        /// </summary>
        IAsyncResult BeginStopPanorama(AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous request to finish stopping the panorama.
        /// </summary>
        void EndStopPanorama(IAsyncResult asyncResult);

        /// <summary>
        /// Estimates the images and time a panorama takes.
        /// </summary>
        IPanoramaEstimate EstimatePanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters);
    }
}
