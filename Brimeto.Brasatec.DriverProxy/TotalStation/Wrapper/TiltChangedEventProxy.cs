namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native event sent when the tilt changes.
/// </summary>
public class TiltChangedEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public TiltChangedEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef GetCPtr(TiltChangedEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TiltChangedEventProxy() {
    Dispose();
  }

  /// <summary>
  /// The handle is reset only when non-zero, and ownership is cleared before the delete, so the
  /// native event is deleted at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_TiltChangedEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Returns null for a zero native pointer; the returned LevelTiltProxy is created with cMemoryOwn
  /// false, so disposing it never deletes the tilt.
  /// </summary>
  public virtual LevelTiltProxy getTilt() {
    IntPtr cPtr = NativeMethods.TiltChangedEventProxy_getTilt(swigCPtr);
    LevelTiltProxy ret = (cPtr == IntPtr.Zero) ? null : new LevelTiltProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
