namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native event sent when the reference station changes.
/// </summary>
public class ReferenceStationUpdateProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ReferenceStationUpdateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper is passed to native code as a zero handle.
  /// </summary>
  public static HandleRef GetHandleRef(ReferenceStationUpdateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ReferenceStationUpdateProxy() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native update only when owned, and at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_ReferenceStationUpdateProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual ReferenceStationProxy getReferenceStation() {
    IntPtr cPtr = NativeGnss.ReferenceStationUpdateProxy_getReferenceStation(swigCPtr);
    // The station wrapper is not the owner (false), so disposing it never deletes the native
    // station. A zero pointer gives null.
    ReferenceStationProxy ret = (cPtr == IntPtr.Zero) ? null : new ReferenceStationProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

}
