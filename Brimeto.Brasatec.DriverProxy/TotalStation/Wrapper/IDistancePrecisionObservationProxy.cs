/*
 * Reads the slope-distance precision of a native total-station observation. The derived pointer
 * stays in this class, and the upcast pointer goes to ITSObservationProxy. Dispose runs under a
 * lock, deletes the derived object only if it is owned, then clears this handle before chaining to
 * the base Dispose.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class IDistancePrecisionObservationProxy : ITSObservationProxy {
  private HandleRef swigCPtr;

  internal IDistancePrecisionObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IDistancePrecisionObservation_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetPrecisionHandleRef(IDistancePrecisionObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDistancePrecisionObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Set to false before the delete so the base Dispose that follows does not see this
          // object as owned.
          swigCMemOwn = false;
          NativeMethods.delete_IDistancePrecisionObservation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    // An instance of a sibling observation type never compares equal, even if it wraps the same
    // native address.
    if (obj is IDistancePrecisionObservationProxy) {
      equal = (((IDistancePrecisionObservationProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
     return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getSlopeDistancePrecision() {
    double ret = NativeMethods.IDistancePrecisionObservation_getSlopeDistancePrecision(swigCPtr);
    // Errors are checked after the read, so the value is returned only if no native error is
    // pending.
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
