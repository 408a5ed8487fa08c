namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using ImagingProperties;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native video feature of a camera.
/// </summary>
public class ICameraFeatureVideoProxy : ICameraFeatureProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer. This class keeps the derived pointer for the video calls.
  /// </summary>
  public ICameraFeatureVideoProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.ICameraFeatureVideoProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICameraFeatureVideoProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICameraFeatureVideoProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ICameraFeatureVideoProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // swigCMemOwn is already false here, so the base only zeroes its handle and the native
      // object is deleted once.
      base.Dispose();
    }
  }

  public virtual void setCommunicator(ICommunicatorProxy communicator) {
    // Only the communicator's native pointer is passed. Nothing here holds the managed
    // communicator, and null becomes a zero pointer.
    NativeMethods.ICameraFeatureVideoProxy_setCommunicator(swigCPtr, ICommunicatorProxy.getCPtr(communicator));
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

  public virtual void startVideo(ICaptureParameterVector captureParameters) {
    // A null parameter vector becomes a zero pointer. The vector stays with the caller, who
    // disposes it.
    NativeMethods.ICameraFeatureVideoProxy_startVideo(swigCPtr, ICaptureParameterVector.GetCPtr(captureParameters));
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

  public virtual void changeVideo(ICaptureParameterVector captureParameters) {
    NativeMethods.ICameraFeatureVideoProxy_changeVideo(swigCPtr, ICaptureParameterVector.GetCPtr(captureParameters));
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

  public virtual void stopVideo() {
    NativeMethods.ICameraFeatureVideoProxy_stopVideo(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

  public virtual StreamingStateProxy getVideoStreamingState() {
    // The cast does no range check, so a value outside StreamingStateProxy's named members passes
    // through.
    StreamingStateProxy ret = (StreamingStateProxy)NativeMethods.ICameraFeatureVideoProxy_getVideoStreamingState(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual void addVideoStreamingUpdateListener(IVideoStreamingUpdateListenerProxy listener) {
    // Add and remove pass only the native pointer. Removal is therefore matched on that pointer,
    // not on the managed wrapper.
    NativeMethods.ICameraFeatureVideoProxy_addVideoStreamingUpdateListener(swigCPtr, IVideoStreamingUpdateListenerProxy.getCPtr(listener));
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

  public virtual void removeVideoStreamingUpdateListener(IVideoStreamingUpdateListenerProxy listener) {
    NativeMethods.ICameraFeatureVideoProxy_removeVideoStreamingUpdateListener(swigCPtr, IVideoStreamingUpdateListenerProxy.getCPtr(listener));
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

  public virtual void addStreamingStateChangedListener(IStreamingStateChangedListenerProxy listener) {
    // As with the update listener, nothing here keeps the listener wrapper alive while it is
    // registered.
    NativeMethods.ICameraFeatureVideoProxy_addStreamingStateChangedListener(swigCPtr, IStreamingStateChangedListenerProxy.getCPtr(listener));
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

  public virtual void removeStreamingStateChangedListener(IStreamingStateChangedListenerProxy listener) {
    NativeMethods.ICameraFeatureVideoProxy_removeStreamingStateChangedListener(swigCPtr, IStreamingStateChangedListenerProxy.getCPtr(listener));
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }
}

}
