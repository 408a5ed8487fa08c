namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps a native service information value; the typed values are reached by the static downcasts.
/// </summary>
public class IServiceInfoProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Pass cMemoryOwn as true only when this proxy alone must delete the native object on Dispose.
  /// </summary>
  public IServiceInfoProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null proxy maps to a zero handle, so the static downcasts pass a null pointer to native code
  /// instead of throwing here.
  /// </summary>
  public static HandleRef getCPtr(IServiceInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IServiceInfoProxy() {
    Dispose();
  }

  /// <summary>
  /// Clearing the owner flag before the delete and zeroing the handle after it make a second
  /// Dispose, or the finalizer after Dispose, do nothing. A non-owning proxy only drops its handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IServiceInfoProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Returns null when native code yields a zero pointer. The result is wrapped without ownership,
  /// so disposing it never deletes the native object behind info.
  /// </summary>
  public static IServiceRequiredInfoProxy getServiceRequiredInfo(IServiceInfoProxy info) {
    IntPtr cPtr = NativeMethods.IServiceInfoProxy_getServiceRequiredInfo(IServiceInfoProxy.getCPtr(info));
    IServiceRequiredInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new IServiceRequiredInfoProxy(cPtr, false);
    // The wrapper is built before the pending-exception check; when native code raised, the
    // exception is thrown and the wrapper is dropped, which frees nothing because it does not own
    // the pointer.
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static INextServiceDateInfoProxy getNextServiceDateInfo(IServiceInfoProxy info) {
    IntPtr cPtr = NativeMethods.IServiceInfoProxy_getNextServiceDateInfo(IServiceInfoProxy.getCPtr(info));
    INextServiceDateInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new INextServiceDateInfoProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static IRuntimeInfoProxy getRuntimeInfo(IServiceInfoProxy info) {
    IntPtr cPtr = NativeMethods.IServiceInfoProxy_getRuntimeInfo(IServiceInfoProxy.getCPtr(info));
    IRuntimeInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new IRuntimeInfoProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static IRuntimeLeftInfoProxy getRuntimeLeftInfo(IServiceInfoProxy info) {
    IntPtr cPtr = NativeMethods.IServiceInfoProxy_getRuntimeLeftInfo(IServiceInfoProxy.getCPtr(info));
    IRuntimeLeftInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new IRuntimeLeftInfoProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static ILaserNeedsServiceInfoProxy getLaserNeedsServiceInfo(IServiceInfoProxy info) {
    IntPtr cPtr = NativeMethods.IServiceInfoProxy_getLaserNeedsServiceInfo(IServiceInfoProxy.getCPtr(info));
    ILaserNeedsServiceInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new ILaserNeedsServiceInfoProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static ILaserLowPowerRuntimeInfoProxy getLaserLowPowerRuntimeInfo(IServiceInfoProxy info) {
    IntPtr cPtr = NativeMethods.IServiceInfoProxy_getLaserLowPowerRuntimeInfo(IServiceInfoProxy.getCPtr(info));
    ILaserLowPowerRuntimeInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new ILaserLowPowerRuntimeInfoProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static ILaserHighPowerRuntimeInfoProxy getLaserHighPowerRuntimeInfo(IServiceInfoProxy info) {
    IntPtr cPtr = NativeMethods.IServiceInfoProxy_getLaserHighPowerRuntimeInfo(IServiceInfoProxy.getCPtr(info));
    ILaserHighPowerRuntimeInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new ILaserHighPowerRuntimeInfoProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
