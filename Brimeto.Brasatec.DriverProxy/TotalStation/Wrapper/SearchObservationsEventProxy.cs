/*
 * Wraps a native search-observations event built from an observation container, and lets callers
 * read that container back. Ownership and disposal follow the same flag-and-handle scheme as the
 * other wrappers: the wrapper made by the constructor owns the native event, while the container
 * returned by getObservation is not owned.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class SearchObservationsEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SearchObservationsEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(SearchObservationsEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SearchObservationsEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeMethods.delete_SearchObservationsEventProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
bool Equal = false;

    if (obj == null) {
      Equal = false;
    } else {
      SearchObservationsEventProxy Other = obj as SearchObservationsEventProxy;
    if (Other == null) {
      Equal = false;
    } else {
      IntPtr thisPtr = swigCPtr.Handle;
      IntPtr otherPtr = Other.swigCPtr.Handle;
      Equal = (thisPtr.ToInt64() == otherPtr.ToInt64());
    }
    }

    return Equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The observation is passed as its native handle, and any exception the native constructor left
  /// pending is thrown before the new wrapper is used.
  /// </summary>
  public SearchObservationsEventProxy(TSObservationContainerProxy observation) : this(NativeMethods.new_SearchObservationsEventProxy(TSObservationContainerProxy.GetHandle(observation)), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public TSObservationContainerProxy getObservation() {
    // Wrapped with ownership false, so disposing the returned proxy never deletes the native
    // container; each call creates a new wrapper object.
    TSObservationContainerProxy ret = new TSObservationContainerProxy(NativeMethods.SearchObservationsEventProxy_getObservation(swigCPtr), false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
