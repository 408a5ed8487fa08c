/*
 * Wraps a native event that records a tracking state, given as a TrackingStateProxy and passed
 * across the native boundary as an int. The public constructor creates and owns the native event,
 * and Dispose deletes it once. Equality and hashing use the native address.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class TrackingStateChangedEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TrackingStateChangedEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(TrackingStateChangedEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TrackingStateChangedEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.DELETE_TrackingStateChangedEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    TrackingStateChangedEventProxy l = obj as TrackingStateChangedEventProxy;
    if (l == null) { return false; }
    // Separate wrappers around the same native event compare equal. All disposed wrappers hold
    // zero and so equal one another.
    return (swigCPtr.Handle.ToInt64() == l.swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode() {
    // The 64-bit address is truncated to int, which keeps hashes equal for wrappers that Equals
    // treats as equal.
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The state is passed as its int value, and getTrackingState casts the int it gets back to
  /// TrackingStateProxy.
  /// </summary>
  public TrackingStateChangedEventProxy(TrackingStateProxy trackingState) : this(NativeMethods.NEW_TrackingStateChangedEventProxy((int)trackingState), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public TrackingStateProxy getTrackingState() {
    int ret = NativeMethods.TrackingStateChangedEventProxy_getTrackingState(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return (TrackingStateProxy)ret;
  }
}

}
