namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native GLONASS tracking mask parameter.
/// </summary>
public class ISatelliteMaskParameterTrackGLONASSProxy : ISatelliteMaskParameterProxy {
  /// <summary>
  /// Pointer of this derived type, kept apart from the upcast pointer the base holds.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer and shares the ownership flag with this class.
  /// </summary>
  public ISatelliteMaskParameterTrackGLONASSProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ISatelliteMaskParameterTrackGLONASSProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISatelliteMaskParameterTrackGLONASSProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISatelliteMaskParameterTrackGLONASSProxy() {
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
          NativeGnss.delete_ISatelliteMaskParameterTrackGLONASSProxy(swigCPtr);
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
  public virtual bool getTrackGLONASS() {
    bool ret = NativeGnss.ISatelliteMaskParameterTrackGLONASSProxy_getTrackGLONASS(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setTrackGLONASS(bool track) {
    NativeGnss.ISatelliteMaskParameterTrackGLONASSProxy_setTrackGLONASS(swigCPtr, track);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }
}

}
