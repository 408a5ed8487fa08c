/*
 * Wraps a native event that carries a TSObservationContainerProxy and may carry an
 * InvalidTrackingObservationsExceptionProxy. The two public constructors create the native event
 * and own it. The getters return non-owning wrappers over what the event holds. Each call rethrows
 * any error left in PendingException. Equality and hashing follow the native address rather than
 * the managed wrapper.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class TrackingObservationsEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TrackingObservationsEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(TrackingObservationsEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TrackingObservationsEventProxy() {
    Dispose();
  }

  /// <summary>
  /// Owned events are deleted at most once, because the flag is cleared before the delete and the
  /// handle is zeroed after it.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.DELETE_TrackingObservationsEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    TrackingObservationsEventProxy l = obj as TrackingObservationsEventProxy;
    if (l == null) { return false; }
    // Wrappers are equal when they hold the same native address, so two wrappers around one event
    // compare equal. Disposed wrappers all hold zero and so equal each other.
    return (swigCPtr.Handle.ToInt64() == l.swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode() {
    // Truncating the 64-bit address to int still gives equal hashes whenever Equals is true.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public TrackingObservationsEventProxy(TSObservationContainerProxy observationContainer, InvalidTrackingObservationsExceptionProxy exception) : this(NativeMethods.NEW_TrackingObservationsEventProxy(TSObservationContainerProxy.GetHandle(observationContainer), InvalidTrackingObservationsExceptionProxy.GetExceptionHandle(exception)), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  /// <summary>
  /// Same as the two-argument form, but no exception handle is passed to the native constructor.
  /// </summary>
  public TrackingObservationsEventProxy(TSObservationContainerProxy observationContainer) : this(NativeMethods.NEW_TrackingObservationsEventProxy(TSObservationContainerProxy.GetHandle(observationContainer)), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public TSObservationContainerProxy getObservationContainer() {
    // Ownership false means disposing the returned container leaves the native container in place.
    TSObservationContainerProxy ret = new TSObservationContainerProxy(NativeMethods.TrackingObservationsEventProxy_getObservationContainer(swigCPtr), false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public TSObservationContainerProxy getObservationContainerNoThrow() {
    TSObservationContainerProxy ret = new TSObservationContainerProxy(NativeMethods.TrackingObservationsEventProxy_getObservationContainerNoThrow(swigCPtr), false);
    // The pending-exception check still runs after this call, so an error recorded by the native
    // side is rethrown here as well.
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public InvalidTrackingObservationsExceptionProxy getException() {
    IntPtr cPtr = NativeMethods.TrackingObservationsEventProxy_getException(swigCPtr);
    // A zero pointer yields null, so callers get null when the native event holds no exception.
    InvalidTrackingObservationsExceptionProxy ret = (cPtr == IntPtr.Zero) ? null : new InvalidTrackingObservationsExceptionProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }
}

}
