/*
 * Wraps a native observation that reports horizontal and vertical angle precision, on top of the
 * general observation wrapper. It keeps its own typed handle beside the base's upcast one, deletes
 * its native object in Dispose only when it owns it, and then lets the base dispose. Every getter
 * calls into NativeMethods and rethrows any pending native exception.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class IAnglePrecisionObservationProxy : ITSObservationProxy {
  private HandleRef swigCPtr;

  internal IAnglePrecisionObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IAnglePrecisionObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IAnglePrecisionObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAnglePrecisionObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the inherited flag before deleting keeps a second Dispose, or the base's, from
        // deleting again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IAnglePrecisionObservationProxy(swigCPtr);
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

    // Only an instance of this type or a subclass can match; another observation type at the same
    // address is unequal.
    if(obj is IAnglePrecisionObservationProxy) {
      if(((IAnglePrecisionObservationProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle)
      {
        return true;
      }
    }
    return false;
  }

  public override int GetHashCode() {
    // Hash follows the native address, matching Equals, truncated to int.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getHorizontalAnglePrecision() {
    double ret = NativeMethods.IAnglePrecisionObservationProxy_getHorizontalAnglePrecision(swigCPtr);
    // The value is only returned after the pending-exception check shows the native read
    // succeeded.
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getVerticalAnglePrecision() {
    double ret = NativeMethods.IAnglePrecisionObservationProxy_getVerticalAnglePrecision(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
