/*
 * Wraps a native total-station observation behind a pointer and forwards each call through
 * NativeMethods, rethrowing any exception the native side left pending after the call returns.
 * Dispose deletes the native object only when the wrapper owns it, as clone's result does. The
 * static getters return non-owning wrappers over whatever pointer native code gives back for the
 * requested observation kind, or null for a zero pointer. Equality and hashing go by the native
 * address, not by the managed reference.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class ITSObservationProxy : IDisposable {
  /// <summary>
  /// Native address paired with this wrapper; HandleRef keeps the wrapper reachable until a native
  /// call that receives it returns. Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object; false for views handed out by the static
  /// getters.
  /// </summary>
  protected bool swigCMemOwn;

  internal ITSObservationProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(ITSObservationProxy obj) {
    // A null wrapper maps to a zero handle, so the static getters accept null and pass a zero
    // pointer to native code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITSObservationProxy() {
    // Frees an owned native object that was never disposed explicitly; Dispose suppresses
    // finalization, so this runs at most once.
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // After the first call the handle is zero, so a repeated Dispose only suppresses
      // finalization again.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.CSharp_delete_ITSObservationProxy(swigCPtr);
        }
        // Cleared for non-owned wrappers too, so any later call on this wrapper passes a zero
        // pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ITSObservationProxy) {
      HandleRef null_handle = ((ITSObservationProxy)obj).swigCPtr;
      // Two wrappers over the same native object compare equal even when one owns it and the other
      // does not; two disposed wrappers both hold zero and also compare equal.
      equal = (null_handle.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // Truncates the 64-bit address to int; equal addresses still give equal hashes, which keeps
    // this consistent with Equals.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual TSObservationTypeProxy getObservationType() {
    int ret = NativeMethods.CSharp_ITSObservationProxy_getObservationType(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    // The native int is cast without checking that it names a defined enum member.
    return (TSObservationTypeProxy)ret;
  }

  public virtual ITSObservationProxy clone() {
    // The clone is wrapped as owned, so disposing it deletes the native copy.
    ITSObservationProxy ret = new ITSObservationProxy(NativeMethods.CSharp_ITSObservationProxy_clone(swigCPtr), true);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static IAngleAccuracyObservationProxy getAngleAccuracyObservation(ITSObservationProxy iObj) {
    IntPtr cPtr = NativeMethods.CSharp_ITSObservationProxy_getAngleAccuracyObservation(ITSObservationProxy.GetHandle(iObj));
    // Wrapped without ownership, so disposing the result never deletes native memory.
    IAngleAccuracyObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IAngleAccuracyObservationProxy(cPtr, false);
    // The check follows the wrapping, so when native code signals an error the wrapper just built
    // is dropped, and nothing native is freed.
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static IAngleObservationProxy getAngleObservation(ITSObservationProxy iObj) {
    IntPtr cPtr = NativeMethods.CSharp_ITSObservationProxy_getAngleObservation(ITSObservationProxy.GetHandle(iObj));
    IAngleObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IAngleObservationProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static IAnglePrecisionObservationProxy getAnglePrecisionObservation(ITSObservationProxy iObj) {
    IntPtr cPtr = NativeMethods.CSharp_ITSObservationProxy_getAnglePrecisionObservation(ITSObservationProxy.GetHandle(iObj));
    IAnglePrecisionObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IAnglePrecisionObservationProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static IDistanceAccuracyObservationProxy getDistanceAccuracyObservation(ITSObservationProxy iObj) {
    IntPtr cPtr = NativeMethods.CSharp_ITSObservationProxy_getDistanceAccuracyObservation(ITSObservationProxy.GetHandle(iObj));
    IDistanceAccuracyObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IDistanceAccuracyObservationProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static IDistanceObservationProxy getDistanceObservation(ITSObservationProxy iObj) {
    IntPtr cPtr = NativeMethods.CSharp_ITSObservationProxy_getDistanceObservation(ITSObservationProxy.GetHandle(iObj));
    IDistanceObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IDistanceObservationProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static IDistancePrecisionObservationProxy getDistancePrecisionObservation(ITSObservationProxy iObj) {
    IntPtr cPtr = NativeMethods.CSharp_ITSObservationProxy_getDistancePrecisionObservation(ITSObservationProxy.GetHandle(iObj));
    IDistancePrecisionObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IDistancePrecisionObservationProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static ITiltObservationProxy getTiltObservation(ITSObservationProxy iObj) {
    IntPtr cPtr = NativeMethods.CSharp_ITSObservationProxy_getTiltObservation(ITSObservationProxy.GetHandle(iObj));
    ITiltObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new ITiltObservationProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Same pattern as the other getters: zero pointer gives null, otherwise a non-owning wrapper.
  /// </summary>
  public static ITimeObservationProxy getTimeObservation(ITSObservationProxy iObj) {
    IntPtr cPtr = NativeMethods.CSharp_ITSObservationProxy_getTimeObservation(ITSObservationProxy.GetHandle(iObj));
    ITimeObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new ITimeObservationProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
