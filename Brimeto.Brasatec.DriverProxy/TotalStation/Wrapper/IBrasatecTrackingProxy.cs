namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native tracking interface.
/// </summary>
public class IBrasatecTrackingProxy : IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  public IBrasatecTrackingProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IBrasatecTrackingProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IBrasatecTrackingProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecTrackingProxy() {
    Dispose();
  }

  public override void Dispose() {
    // Locking keeps a concurrent Dispose and finalizer run from releasing the native object twice.
    // Ownership is cleared before the release.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IBrasatecTrackingProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual TrackingModeVector listSupportedTrackingModes() {
    // The vector is created owning, so disposing it frees the native list.
    TrackingModeVector ret = new TrackingModeVector(NativeMethods.IBrasatecTrackingProxy_listSupportedTrackingModes(swigCPtr), true);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isTargetSupported(ITargetProxy target) {
    // This overload calls a separate native entry point from the one that takes a mode.
    bool ret = NativeMethods.IBrasatecTrackingProxy_isTargetSupported__SWIG_0(swigCPtr, ITargetProxy.getCPtr(target));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isTargetSupported(ITargetProxy target, TrackingModeProxy mode) {
    // The mode is sent as its int value, unchecked against the values the enum defines.
    bool ret = NativeMethods.IBrasatecTrackingProxy_isTargetSupported__SWIG_1(swigCPtr, ITargetProxy.getCPtr(target), (int)mode);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual void startTracking() {
    NativeMethods.IBrasatecTrackingProxy_startTracking__SWIG_0(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual void startTracking(TrackingModeProxy mode) {
    NativeMethods.IBrasatecTrackingProxy_startTracking__SWIG_1(swigCPtr, (int)mode);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual void stopTracking() {
    NativeMethods.IBrasatecTrackingProxy_stopTracking(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual TrackingStateProxy getTrackingState() {
    // The native int is cast to the enum unchecked, so an undefined value passes through.
    TrackingStateProxy ret = (TrackingStateProxy)NativeMethods.IBrasatecTrackingProxy_getTrackingState(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual void addTrackingStateChangedListener(ITrackingStateChangedListenerProxy listener) {
    // Only the listener's native handle is registered, so the managed listener must stay alive
    // while it is registered.
    NativeMethods.IBrasatecTrackingProxy_addTrackingStateChangedListener(swigCPtr, ITrackingStateChangedListenerProxy.GetHandle(listener));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual void removeTrackingStateChangedListener(ITrackingStateChangedListenerProxy listener) {
    NativeMethods.IBrasatecTrackingProxy_removeTrackingStateChangedListener(swigCPtr, ITrackingStateChangedListenerProxy.GetHandle(listener));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual void addTrackingObservationsListener(ITrackingObservationsListenerProxy listener) {
    // As with the state listener, this listener must stay alive until it is removed.
    NativeMethods.IBrasatecTrackingProxy_addTrackingObservationsListener(swigCPtr, ITrackingObservationsListenerProxy.GetNativeHandle(listener));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual void removeTrackingObservationsListener(ITrackingObservationsListenerProxy listener) {
    // Removal matches by native handle, so pass a wrapper over the same native object that was
    // added.
    NativeMethods.IBrasatecTrackingProxy_removeTrackingObservationsListener(swigCPtr, ITrackingObservationsListenerProxy.GetNativeHandle(listener));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public static IBrasatecTrackingProxy getBrasatecTracking(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeMethods.IBrasatecTrackingProxy_getBrasatecTracking(IBrasatecInterfaceProxy.getCPtr(iObj));
    // This proxy is borrowed from iObj and never frees the native object. A zero pointer gives
    // null.
    IBrasatecTrackingProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecTrackingProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
