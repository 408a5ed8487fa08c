namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native event sent when the target changes.
/// </summary>
public class TargetChangedEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public TargetChangedEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef GetCPtr(TargetChangedEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TargetChangedEventProxy() {
    Dispose();
  }

  /// <summary>
  /// The handle is reset only when it is non-zero, and ownership is cleared before the delete, so
  /// the native event is deleted at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_TargetChangedEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Returns null for a zero native pointer; the returned proxy is created with cMemoryOwn false,
  /// so disposing it never deletes the target.
  /// </summary>
  public virtual ITargetProxy getTarget() {
    IntPtr cPtr = NativeMethods.TargetChangedEventProxy_getTarget(swigCPtr);
    ITargetProxy ret = (cPtr == IntPtr.Zero) ? null : new ITargetProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
