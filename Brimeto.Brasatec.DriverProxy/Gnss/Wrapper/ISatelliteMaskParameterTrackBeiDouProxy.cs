namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native BeiDou tracking mask parameter.
/// </summary>
public class ISatelliteMaskParameterTrackBeiDouProxy : ISatelliteMaskParameterProxy {
  /// <summary>
  /// Pointer of this derived type, kept apart from the upcast pointer the base holds.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer and shares the ownership flag with this class.
  /// </summary>
  public ISatelliteMaskParameterTrackBeiDouProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ISatelliteMaskParameterTrackBeiDouProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISatelliteMaskParameterTrackBeiDouProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISatelliteMaskParameterTrackBeiDouProxy() {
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
          NativeGnss.delete_ISatelliteMaskParameterTrackBeiDouProxy(swigCPtr);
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
  public virtual bool getTrackBeiDou() {
    bool ret = NativeGnss.ISatelliteMaskParameterTrackBeiDouProxy_getTrackBeiDou(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setTrackBeiDou(bool track) {
    NativeGnss.ISatelliteMaskParameterTrackBeiDouProxy_setTrackBeiDou(swigCPtr, track);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }
}

}
