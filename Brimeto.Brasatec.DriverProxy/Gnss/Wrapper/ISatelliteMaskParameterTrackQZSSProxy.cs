namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native QZSS tracking mask parameter.
/// </summary>
public class ISatelliteMaskParameterTrackQZSSProxy : ISatelliteMaskParameterProxy {
  /// <summary>
  /// Pointer of this derived type, kept apart from the upcast pointer the base holds.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer and shares the ownership flag with this class.
  /// </summary>
  public ISatelliteMaskParameterTrackQZSSProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ISatelliteMaskParameterTrackQZSSProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISatelliteMaskParameterTrackQZSSProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISatelliteMaskParameterTrackQZSSProxy() {
    Dispose();
  }

  /// <summary>
  /// Clears swigCMemOwn before base.Dispose runs, so an owned object is deleted only once, through
  /// the derived pointer.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_ISatelliteMaskParameterTrackQZSSProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Any native error is raised as the pending exception after the call.
  /// </summary>
  public virtual bool getTrackQZSS() {
    bool ret = NativeGnss.ISatelliteMaskParameterTrackQZSSProxy_getTrackQZSS(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setTrackQZSS(bool track) {
    NativeGnss.ISatelliteMaskParameterTrackQZSSProxy_setTrackQZSS(swigCPtr, track);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }
}

}
