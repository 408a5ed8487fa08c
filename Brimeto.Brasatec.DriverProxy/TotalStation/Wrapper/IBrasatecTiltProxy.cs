/*
 * Wraps a native tilt interface that reports tilt through listeners, a streaming mode and a direct
 * read. Three listener kinds can be added and removed: tilt-state changes, tilt value changes and
 * streaming-state changes, each passed to native code as a handle taken from the listener proxy.
 * startStreamingTiltValues and stopStreamingTiltValues switch streaming, getStreamingState reads
 * it, and getTilt returns the current value. Supported tilt states can be listed, or checked one
 * at a time. Every call rethrows any pending native exception. getBrasatecTilt finds the interface
 * on another proxy and wraps it without ownership.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class IBrasatecTiltProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy {
  /// <summary>
  /// Used by every method below; once Dispose zeroes it, native calls receive a null pointer.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal IBrasatecTiltProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(global::AutolockCalibrationBridge.NativeMethods.IBrasatecTilt_SWIGUpcast(cPtr), cMemoryOwn) {
    // Keeping the proxy as the HandleRef wrapper stops the garbage collector from finalizing it
    // during a native call that uses this pointer.
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef ToHandleRef(IBrasatecTiltProxy obj) {
    // A null proxy maps to a zero handle rather than throwing.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecTiltProxy() {
    // The finalizer reuses Dispose, which deletes the native object only if this proxy still owns
    // it.
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Clearing the ownership flag before deleting keeps a later Dispose from deleting the
          // same native object again.
          global::AutolockCalibrationBridge.NativeMethods.delete_IBrasatecTilt(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      // Base disposal runs on every call, even when this proxy's handle was already zero.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool result = false;
    if (obj is IBrasatecTiltProxy) {
      var _ = ((IBrasatecTiltProxy)obj);
	  // Only a tilt proxy can be equal. Other interface proxies wrapping the same native object
	  // compare unequal.
	  result = (swigCPtr.Handle.ToInt64() == (_.swigCPtr.Handle.ToInt64())); 
    }
    return result;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
  public virtual void addTiltStateChangedListener(ITiltStateChangedListenerProxy listener) {
    // The listener reaches native code only as the handle from
    // ITiltStateChangedListenerProxy.GetNativeHandle, and removal obtains it the same way.
    global::AutolockCalibrationBridge.NativeMethods.IBrasatecTilt_addTiltStateChangedListener(swigCPtr, ITiltStateChangedListenerProxy.GetNativeHandle(listener));
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public virtual void removeTiltStateChangedListener(ITiltStateChangedListenerProxy listener) {
    global::AutolockCalibrationBridge.NativeMethods.IBrasatecTilt_removeTiltStateChangedListener(swigCPtr, ITiltStateChangedListenerProxy.GetNativeHandle(listener));
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public virtual void addTiltChangedListener(ITiltChangedListenerProxy listener) {
    global::AutolockCalibrationBridge.NativeMethods.IBrasatecTilt_addTiltChangedListener(swigCPtr, ITiltChangedListenerProxy.GetNativeHandle(listener));
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public virtual void removeTiltChangedListener(ITiltChangedListenerProxy listener) {
    global::AutolockCalibrationBridge.NativeMethods.IBrasatecTilt_removeTiltChangedListener(swigCPtr, ITiltChangedListenerProxy.GetNativeHandle(listener));
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public virtual void addStreamingStateChangedListener(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy listener) {
    // Streaming listeners come from the common wrapper namespace and are passed by their getCPtr
    // pointer instead of GetNativeHandle.
    global::AutolockCalibrationBridge.NativeMethods.IBrasatecTilt_addStreamingStateChangedListener(swigCPtr, Brimeto.Brasatec.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy.getCPtr(listener));
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public virtual void removeStreamingStateChangedListener(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy listener) {
    global::AutolockCalibrationBridge.NativeMethods.IBrasatecTilt_removeStreamingStateChangedListener(swigCPtr, Brimeto.Brasatec.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy.getCPtr(listener));
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.StreamingStateProxy getStreamingState() {
    // The native result is an integer cast straight to the enum without validation.
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.StreamingStateProxy ret = (Brimeto.Brasatec.DriverProxy.Common.Wrapper.StreamingStateProxy)global::AutolockCalibrationBridge.NativeMethods.IBrasatecTilt_getStreamingState(swigCPtr);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual TiltStateVector listSupportedTiltStates() {
    // The returned vector owns its native storage and frees it on disposal.
    TiltStateVector ret = new TiltStateVector(global::AutolockCalibrationBridge.NativeMethods.IBrasatecTilt_listSupportedTiltStates(swigCPtr), true);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isTiltStateSupported(TiltStateProxy tiltState) {
    // The tilt state crosses to native code as its integer value.
    bool ret = global::AutolockCalibrationBridge.NativeMethods.IBrasatecTilt_isTiltStateSupported(swigCPtr, (int)tiltState);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual LevelTiltProxy getTilt() {
    // The tilt value is wrapped without ownership, so disposing it leaves the native object alone.
    // A new wrapper is made on each call.
    LevelTiltProxy ret = new LevelTiltProxy(global::AutolockCalibrationBridge.NativeMethods.IBrasatecTilt_getTilt(swigCPtr), false);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual void startStreamingTiltValues() {
    // Any exception raised while starting streaming is rethrown here, before returning.
    global::AutolockCalibrationBridge.NativeMethods.IBrasatecTilt_startStreamingTiltValues(swigCPtr);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public virtual void stopStreamingTiltValues() {
    global::AutolockCalibrationBridge.NativeMethods.IBrasatecTilt_stopStreamingTiltValues(swigCPtr);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public static IBrasatecTiltProxy getBrasatecTilt(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy iObj) {
    global::System.IntPtr cPtr = global::AutolockCalibrationBridge.NativeMethods.getBrasatecTilt(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy.getCPtr(iObj));
    // A zero pointer from the lookup gives null; otherwise the result is a non-owning wrapper.
    IBrasatecTiltProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IBrasatecTiltProxy(cPtr, false);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
