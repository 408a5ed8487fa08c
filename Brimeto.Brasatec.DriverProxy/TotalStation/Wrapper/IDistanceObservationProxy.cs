/*
 * Gives managed access to the slope distance of a native total-station observation. Two handles
 * are kept: the upcast one in ITSObservationProxy and the derived one here, which the distance
 * getter and the delete call use. Dispose releases the derived object if it is owned, zeroes its
 * handle, and then delegates to the base Dispose.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class IDistanceObservationProxy : ITSObservationProxy {
  private HandleRef swigCPtr;

  internal IDistanceObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IDistanceObservation_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetDistanceHandleRef(IDistanceObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDistanceObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Once the handle is zero a second Dispose skips the delete, but it still reaches the base
      // Dispose.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IDistanceObservation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IDistanceObservationProxy) {
      // Two proxies are equal only when both are this type and wrap the same native address;
      // ownership does not affect the result.
      equal = (((IDistanceObservationProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
     return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getSlopeDistance() {
    double ret = NativeMethods.IDistanceObservation_getSlopeDistance(swigCPtr);
    // Errors from the native side are stored, not thrown, so this check turns them into an
    // exception here.
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
