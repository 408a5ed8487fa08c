/*
 * Wraps a native observation that reports horizontal and vertical angle accuracy, layered on the
 * general observation wrapper. The constructor hands the base an upcast pointer while keeping its
 * own typed handle, and Dispose releases this level before calling the base's Dispose. Each getter
 * reads through NativeMethods and rethrows any exception the native side left pending.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class IAngleAccuracyObservationProxy : ITSObservationProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives a converted pointer to the same object; this class keeps the original for
  /// its own native calls.
  /// </summary>
  internal IAngleAccuracyObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IAngleAccuracyObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IAngleAccuracyObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAngleAccuracyObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is inherited from the base class, so clearing it here is visible to
          // base.Dispose, which runs next.
          swigCMemOwn = false;
          NativeMethods.delete_IAngleAccuracyObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (obj == null) {
      return false;
    }

    if(obj is IAngleAccuracyObservationProxy) {
      // Equality means the same native address, so two separately created wrappers over one object
      // compare equal.
      if(((IAngleAccuracyObservationProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle)
      {
        return true;
      }
    }
    return false;
  }

  public override int GetHashCode() {
    // Derived from the same address to stay consistent with Equals; the cast to int keeps only the
    // low 32 bits.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getHorizontalAngleAccuracy() {
    double ret = NativeMethods.IAngleAccuracyObservationProxy_getHorizontalAngleAccuracy(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getVerticalAngleAccuracy() {
    double ret = NativeMethods.IAngleAccuracyObservationProxy_getVerticalAngleAccuracy(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
