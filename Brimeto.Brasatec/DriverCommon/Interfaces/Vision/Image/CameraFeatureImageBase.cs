/*
 * Base class for image capture features. The public CaptureImage allows only one capture at a time
 * through a busy flag and leaves the actual acquisition to the derived CaptureImageInternal. The
 * Begin/End wrappers run through AsyncHelper into the same public method, so asynchronous captures
 * follow the same one-at-a-time rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image
{
    public abstract class CameraFeatureImageBase : ICameraFeatureImage
    {
        public CameraFeatureType FeatureType
        {
            get { return CameraFeatureType.Image; }
        }

        public ICapture CaptureImage()
        {
            // Passes an empty sequence rather than null, so CaptureImageInternal always receives a
            // sequence from this path.
            return CaptureImage(Enumerable.Empty<IImageCaptureParameter>());
        }

        public ICapture CaptureImage(IEnumerable<IImageCaptureParameter> captureParameters)
        {
            // A second call while one is running is refused with SensorBusyException. The flag is
            // checked and set under a lock, so only one thread can pass this check at once.
            lock (_captureLock)
            {
                if (_isCapturing)
                    throw new SensorBusyException("Capture image already running");
                _isCapturing = true;
            }
            // The finally block clears the flag even when CaptureImageInternal throws. Without it,
            // every later capture would fail with SensorBusyException.
            try
            {
                return CaptureImageInternal(captureParameters);
            }
            finally
            {
                lock (_captureLock)
                    _isCapturing = false;
            }
        }

        /// <summary>
        /// The lock object guards only the busy flag, not the capture itself.
        /// </summary>
        private readonly object _captureLock = new object();
        private bool _isCapturing;

        public abstract bool IsSupported(CaptureParameterType captureParameterType);
        public abstract ICaptureParameter CreateCaptureParameter(CaptureParameterType type);
        public abstract IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();

        protected abstract ICapture CaptureImageInternal(IEnumerable<IImageCaptureParameter> captureParameters);

        public virtual IAsyncResult BeginCaptureImage(AsyncCallback callback, object state)
        {
            // The explicit type argument fixes the result type as ICapture, which selects the
            // parameterless CaptureImage overload.
            return AsyncHelper.BeginMethod<ICapture>(CaptureImage, callback, state);
        }

        public virtual IAsyncResult BeginCaptureImage(IEnumerable<IImageCaptureParameter> captureParameters, AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(CaptureImage, captureParameters, callback, state);
        }

        public virtual ICapture EndCaptureImage(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<ICapture>(asyncResult);
        }
    }
}
