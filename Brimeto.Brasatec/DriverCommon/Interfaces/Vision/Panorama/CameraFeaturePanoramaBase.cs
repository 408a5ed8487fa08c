/*
 * An abstract base for the panoramic camera feature. It reports Panoramic as its feature type and
 * keeps the panorama state. It raises the state-change, image and status events to subscribers.
 * Capture-parameter handling, starting, stopping and estimating are left to subclasses. The
 * Begin/End pairs wrap the synchronous StartPanorama and StopPanorama through AsyncHelper, so a
 * subclass implements only the blocking operation, and callers pass each returned IAsyncResult to
 * the matching End method. Subclasses report progress through the protected Fire methods and the
 * protected State setter.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Panorama;

/// <summary>
/// Base class for implementations of the ICameraFeaturePanorama interface. Some of the methods must be
/// overriden.
/// </summary>
public abstract class CameraFeaturePanoramaBase : ICameraFeaturePanorama
{
    /// <summary>
    /// Backing field for State; it holds the enum's default value until a subclass assigns State.
    /// </summary>
    private PanoramaState _state ;

    protected Exception Exception;

    #region ICameraFeaturePanorama Members

    public CameraFeatureType FeatureType
    {
        get { return CameraFeatureType.Panoramic; }
    }

    public event EventHandler<PanoramaStateChangedEventArgs> PanoramaStateChanged;

    public event EventHandler<PanoramaUpdateEventArgs> PanoramaImage;

    public event EventHandler<PanoramaStatusUpdateEventArgs> PanoramaStatusUpdate;


    /// <summary>
    /// Fires the PanoramaImageUpdate event if there are clients.
    /// </summary>
    /// <param name="args">The PanoramaImageUpdate event args.</param>
    protected void FirePanoramaImageUpdate(PanoramaUpdateEventArgs args)
    {
        // Copying the delegate to a local before the null check means a subscriber removing itself
        // on another thread between the check and the call cannot cause a NullReferenceException;
        // the other raisers use the same pattern.
        var handler = PanoramaImage;
        if (handler != null)
        {
            handler(this, args);
        }
    }

    /// <summary>
    /// Fires the PanoramaStatusUpdate event if there are clients.
    /// </summary>
    /// <param name="args">The PanoramaStatusUpdate event args.</param>
    protected void FirePanoramaStatusUpdate(PanoramaStatusUpdateEventArgs args)
    {
        var handler = PanoramaStatusUpdate;
        if (handler != null)
        {
            handler(this, args);
        }
    }

    protected void FirePanoramaCompleteEvent(Brasatec.BrasatecException exception)
    {
        Exception = exception;
    }

    public virtual PanoramaState State
    {
        get
        {
            return _state;
        }
        protected set
        {
            // Assigning the current value is a no-op, so subscribers hear of real transitions only
            // and never of repeated sets of the same state.
            if (_state == value)
                return;

            _state = value;
            var handler = PanoramaStateChanged;
            if (handler != null)
            {
                // The event args carry the new state, read after the assignment.
                handler(this, new PanoramaStateChangedEventArgs(_state));
            }
        }
    }

    public abstract bool IsSupported(CaptureParameterType captureParameterType);
    public abstract ICaptureParameter CreateCaptureParameter(CaptureParameterType type);
    public abstract IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();
    /// <summary>
    /// StartPanorama is the blocking operation that BeginStartPanorama runs.
    /// </summary>
    public abstract void StartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters);

    public virtual IAsyncResult BeginStartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters,
                                                   AsyncCallback callback,
                                                   object state)
    {
        // The lambda adapts the one-argument StartPanorama to AsyncHelper's generic form, and
        // captureParameters is handed through as that argument.
        return AsyncHelper.BeginMethod<IEnumerable<IPanoramicCaptureParameter>>(captureParameters1 => StartPanorama(captureParameters1), captureParameters, callback, state);
    }

    public virtual IAsyncResult BeginStartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters,
                                                   AsyncCallback callback)
    {
        // This overload has no user state, so it passes null for the state argument.
        return BeginStartPanorama(captureParameters, callback, null);
    }

    public virtual void EndStartPanorama(IAsyncResult asyncResult)
    {
        // Pass the IAsyncResult returned by BeginStartPanorama.
        AsyncHelper.EndMethod(asyncResult);
    }


    public abstract void StopPanorama();

    public virtual IAsyncResult BeginStopPanorama(AsyncCallback callback, object state)
    {
       // StopPanorama takes no arguments, so it goes to the non-generic BeginMethod as a method
       // group.
       return AsyncHelper.BeginMethod(StopPanorama, callback, state);
    }

    public virtual IAsyncResult BeginStopPanorama(AsyncCallback callback)
    {
        return BeginStopPanorama(callback, null);
    }

    public virtual void EndStopPanorama(IAsyncResult asyncResult)
    {
        AsyncHelper.EndMethod(asyncResult);
    }


    public abstract IPanoramaEstimate EstimatePanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters);

    #endregion
}
