namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using ImagingProperties;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native panorama feature of a camera.
/// </summary>
public class ICameraFeaturePanoramaProxy : ICameraFeatureProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// As with the other feature views, the base gets the upcast pointer and this class keeps its own
  /// pointer for the panorama calls.
  /// </summary>
  public ICameraFeaturePanoramaProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.ICameraFeaturePanoramaProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICameraFeaturePanoramaProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICameraFeaturePanoramaProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ICameraFeaturePanoramaProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // base.Dispose runs with swigCMemOwn already cleared. The native object is deleted once,
      // here, and not again by the base.
      base.Dispose();
    }
  }

  public virtual void startPanorama(ICaptureParameterVector captureParameters) {
    // A null parameter vector reaches the native call as a zero pointer.
    NativeMethods.ICameraFeaturePanoramaProxy_startPanorama(swigCPtr, ICaptureParameterVector.GetCPtr(captureParameters));
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

  public virtual void stopPanorama() {
    NativeMethods.ICameraFeaturePanoramaProxy_stopPanorama(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

  public virtual IPanoramaEstimateProxy estimatePanorama(ICaptureParameterVector captureParameters) {
    IntPtr cPtr = NativeMethods.ICameraFeaturePanoramaProxy_estimatePanorama(swigCPtr, ICaptureParameterVector.GetCPtr(captureParameters));
    // The estimate wrapper owns its native object and must be disposed by the caller. A zero
    // pointer yields null.
    IPanoramaEstimateProxy ret = (cPtr == IntPtr.Zero) ? null : new IPanoramaEstimateProxy(cPtr, true);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual PanoramaStateProxy getPanoramaState() {
    // The cast does not check the value, so a number outside PanoramaStateProxy's named members is
    // returned unchanged.
    PanoramaStateProxy ret = (PanoramaStateProxy)NativeMethods.ICameraFeaturePanoramaProxy_getPanoramaState(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual void addPanoramaStateListener(IPanoramaStateListenerProxy listener) {
    // Only the listener's native pointer is passed, and a null listener becomes a zero pointer.
    // This class keeps no reference to the listener wrapper, so the caller holds it for as long as
    // it is registered.
    NativeMethods.ICameraFeaturePanoramaProxy_addPanoramaStateListener(swigCPtr, IPanoramaStateListenerProxy.getCPtr(listener));
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

  public virtual void removePanoramaStateListener(IPanoramaStateListenerProxy listener) {
    // Removal gives the native side only the pointer, so it must be the same native listener that
    // was added.
    NativeMethods.ICameraFeaturePanoramaProxy_removePanoramaStateListener(swigCPtr, IPanoramaStateListenerProxy.getCPtr(listener));
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

  public virtual void addPanoramaImageListener(IPanoramaImageListenerProxy listener) {
    NativeMethods.ICameraFeaturePanoramaProxy_addPanoramaImageListener(swigCPtr, IPanoramaImageListenerProxy.getCPtr(listener));
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

  public virtual void removePanoramaImageListener(IPanoramaImageListenerProxy listener) {
    NativeMethods.ICameraFeaturePanoramaProxy_removePanoramaImageListener(swigCPtr, IPanoramaImageListenerProxy.getCPtr(listener));
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

  public virtual void addPanoramaStatusListener(IPanoramaStatusListenerProxy listener) {
    NativeMethods.ICameraFeaturePanoramaProxy_addPanoramaStatusListener(swigCPtr, IPanoramaStatusListenerProxy.getCPtr(listener));
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

  public virtual void removePanoramaStatusListener(IPanoramaStatusListenerProxy listener) {
    NativeMethods.ICameraFeaturePanoramaProxy_removePanoramaStatusListener(swigCPtr, IPanoramaStatusListenerProxy.getCPtr(listener));
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }
}

}
