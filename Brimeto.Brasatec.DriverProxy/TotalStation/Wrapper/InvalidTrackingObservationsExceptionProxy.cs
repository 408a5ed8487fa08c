/*
 * Wraps a native exception that reports why tracking observations were rejected: tilt out of
 * range, wrong target distance, or target lost during measurement. It is created either from those
 * three flags plus a message and error code, or by copying another wrapper, and in both cases it
 * owns the new native object. The flag accessors read straight from the native object, and Dispose
 * or the finalizer releases it.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using global::System;
using global::System.Runtime.InteropServices;
using global::AutolockCalibrationBridge;

public class InvalidTrackingObservationsExceptionProxy : global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.BrasatecExceptionProxy
 {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base gets the upcast pointer, and both ownership flags take the same cMemoryOwn value.
  /// </summary>
  internal InvalidTrackingObservationsExceptionProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.InvalidTrackingObservationsExceptionProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument yields a zero handle, and the copy constructor passes that on when copyMe is
  /// null.
  /// </summary>
  internal static HandleRef GetExceptionHandle(InvalidTrackingObservationsExceptionProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~InvalidTrackingObservationsExceptionProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock (this) {
      // Ownership of this handle is tracked separately from the inherited swigCMemOwn, so the base
      // Dispose still deletes the upcast handle after this delete.
      if (this.swigCPtr.Handle != IntPtr.Zero && this.swigCMemOwnDerived) {
        this.swigCMemOwnDerived = false;
        // Clearing the flag first means a repeated Dispose or a later finalizer run skips the
        // delete.
        NativeMethods.delete_InvalidTrackingObservationsExceptionProxy(this.swigCPtr);
      }
      this.swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is InvalidTrackingObservationsExceptionProxy) {
      IntPtr otherCPtr = ((InvalidTrackingObservationsExceptionProxy)obj).swigCPtr.Handle;
      // Only native addresses are compared, not the flags, message or error code, so two separate
      // native exceptions with identical contents are unequal.
      equal = (otherCPtr.ToInt64() == this.swigCPtr.Handle.ToInt64());
    } else {
      equal = false;
    }
    return equal;
  }

  public override int GetHashCode()
   {
     return (int)this.swigCPtr.Handle.ToInt64();
   }

  /// <summary>
  /// Passing true marks the new native object as owned, so Dispose deletes it. Any error raised
  /// during native construction is thrown once the wrapper is set up.
  /// </summary>
  public InvalidTrackingObservationsExceptionProxy(bool isTiltOutOfRange, bool isWrongTargetDistance, bool isTargetLostOnMeasurement, string msg, int errorCode) : this(NativeMethods.new_InvalidTrackingObservationsExceptionProxy__SWIG_0(isTiltOutOfRange, isWrongTargetDistance, isTargetLostOnMeasurement, msg, errorCode), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public bool isTiltOutOfRange() {
    bool ret = NativeMethods.InvalidTrackingObservationsExceptionProxy_isTiltOutOfRange(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public bool isWrongTargetDistance() {
    bool ret = NativeMethods.InvalidTrackingObservationsExceptionProxy_isWrongTargetDistance(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public bool isTargetLostOnMeasurement() {
    bool ret = NativeMethods.InvalidTrackingObservationsExceptionProxy_isTargetLostOnMeasurement(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The copy is a separate native object that this wrapper also owns.
  /// </summary>
  public InvalidTrackingObservationsExceptionProxy(InvalidTrackingObservationsExceptionProxy copyMe) : this(NativeMethods.new_InvalidTrackingObservationsExceptionProxy__SWIG_1(InvalidTrackingObservationsExceptionProxy.GetExceptionHandle(copyMe)), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

}

}
