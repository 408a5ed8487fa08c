namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps a native search parameter holding the search mode.
/// </summary>
public class ISearchParameterModeProxy : ISearchParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer and ownership, and the original pointer stays here for the
  /// mode calls.
  /// </summary>
  public ISearchParameterModeProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.ISearchParameterModeProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISearchParameterModeProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISearchParameterModeProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ISearchParameterModeProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual SearchModeProxy getSearchMode() {
    // The native int is cast without validation, so an unknown value becomes a SearchModeProxy
    // with no named member rather than an error.
    SearchModeProxy ret = (SearchModeProxy)NativeMethods.ISearchParameterModeProxy_getSearchMode(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setSearchMode(SearchModeProxy mode) {
    // The mode crosses as its underlying int, so the enum values must match the native numbering.
    NativeMethods.ISearchParameterModeProxy_setSearchMode(swigCPtr, (int)mode);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

}

}
