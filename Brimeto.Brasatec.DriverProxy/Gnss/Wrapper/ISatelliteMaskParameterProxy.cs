namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps a native satellite mask parameter; the static getters give its typed views.
/// </summary>
public class ISatelliteMaskParameterProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Dispose deletes the native object only when cMemoryOwn is true. Wrappers from the static
  /// getters and from the vector are never owners.
  /// </summary>
  public ISatelliteMaskParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument maps to a zero handle.
  /// </summary>
  public static HandleRef GetHandleRef(ISatelliteMaskParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISatelliteMaskParameterProxy() {
    Dispose();
  }

  /// <summary>
  /// Derived classes clear swigCMemOwn before calling this. This keeps an owned derived object from
  /// being deleted twice.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_ISatelliteMaskParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The native integer is cast to the enum without checking that it is a defined member.
  /// </summary>
  public virtual SatelliteMaskParameterTypeProxy getType() {
    SatelliteMaskParameterTypeProxy ret = (SatelliteMaskParameterTypeProxy)NativeGnss.ISatelliteMaskParameterProxy_getType(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Returns null when the native side yields a zero pointer. The result does not own memory and
  /// relies on the object behind iObj staying alive.
  /// </summary>
  public static ISatelliteMaskParameterMinElevationProxy getSatelliteMaskParameterMinElevation(ISatelliteMaskParameterProxy iObj) {
    IntPtr cPtr = NativeGnss.ISatelliteMaskParameterProxy_getSatelliteMaskParameterMinElevation(ISatelliteMaskParameterProxy.GetHandleRef(iObj));
    ISatelliteMaskParameterMinElevationProxy ret = (cPtr == IntPtr.Zero) ? null : new ISatelliteMaskParameterMinElevationProxy(cPtr, false);
    // The wrapper is built before this check, so a failing call discards the wrapper it has
    // already made.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Same contract as the min-elevation getter: null on a zero pointer, and a result that does not
  /// own memory.
  /// </summary>
  public static ISatelliteMaskParameterTrackGPSProxy getSatelliteMaskParameterTrackGPS(ISatelliteMaskParameterProxy iObj) {
    IntPtr cPtr = NativeGnss.ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackGPS(ISatelliteMaskParameterProxy.GetHandleRef(iObj));
    ISatelliteMaskParameterTrackGPSProxy ret = (cPtr == IntPtr.Zero) ? null : new ISatelliteMaskParameterTrackGPSProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Same contract as the other getters: null on a zero pointer, and a result that does not own
  /// memory.
  /// </summary>
  public static ISatelliteMaskParameterTrackGalileoProxy getSatelliteMaskParameterTrackGalileo(ISatelliteMaskParameterProxy iObj) {
    IntPtr cPtr = NativeGnss.ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackGalileo(ISatelliteMaskParameterProxy.GetHandleRef(iObj));
    ISatelliteMaskParameterTrackGalileoProxy ret = (cPtr == IntPtr.Zero) ? null : new ISatelliteMaskParameterTrackGalileoProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Returns null on a zero pointer. The wrapper never deletes the native object.
  /// </summary>
  public static ISatelliteMaskParameterTrackBeiDouProxy getSatelliteMaskParameterTrackBeiDou(ISatelliteMaskParameterProxy iObj) {
    IntPtr cPtr = NativeGnss.ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackBeiDou(ISatelliteMaskParameterProxy.GetHandleRef(iObj));
    ISatelliteMaskParameterTrackBeiDouProxy ret = (cPtr == IntPtr.Zero) ? null : new ISatelliteMaskParameterTrackBeiDouProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Returns null on a zero pointer. The wrapper never deletes the native object.
  /// </summary>
  public static ISatelliteMaskParameterTrackGLONASSProxy getSatelliteMaskParameterTrackGLONASS(ISatelliteMaskParameterProxy iObj) {
    IntPtr cPtr = NativeGnss.ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackGLONASS(ISatelliteMaskParameterProxy.GetHandleRef(iObj));
    ISatelliteMaskParameterTrackGLONASSProxy ret = (cPtr == IntPtr.Zero) ? null : new ISatelliteMaskParameterTrackGLONASSProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Returns null on a zero pointer. The wrapper never deletes the native object.
  /// </summary>
  public static ISatelliteMaskParameterTrackQZSSProxy getSatelliteMaskParameterTrackQZSS(ISatelliteMaskParameterProxy iObj) {
    IntPtr cPtr = NativeGnss.ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackQZSS(ISatelliteMaskParameterProxy.GetHandleRef(iObj));
    ISatelliteMaskParameterTrackQZSSProxy ret = (cPtr == IntPtr.Zero) ? null : new ISatelliteMaskParameterTrackQZSSProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

}
