/*
 * Wraps a native turn-to feature whose extra setting is a slope distance, layered on
 * ITurnToFeatureProxy like the speed wrappers. The getter and setter pass this wrapper's own
 * handle to NativeMethods and rethrow any pending native exception. Dispose deletes the object
 * only when this wrapper owns it, then hands over to the base to clear its upcast handle.
 */
using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;


namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class ITurnToFeatureServoFocusProxy : ITurnToFeatureProxy {
  private HandleRef swigCPtr;

  internal ITurnToFeatureServoFocusProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.ITurnToFeatureServoFocusProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ITurnToFeatureServoFocusProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITurnToFeatureServoFocusProxy() {
     Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ITurnToFeatureServoFocusProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
	if (obj is ITurnToFeatureServoFocusProxy)
      equal = (((ITurnToFeatureServoFocusProxy)obj).swigCPtr.Handle == swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    // The 64-bit address is truncated to int, so distinct objects can share a hash, while equal
    // wrappers always share one.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getSlopeDistance() {
    double ret = NativeMethods.ITurnToFeatureServoFocusProxy_getSlopeDistance(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setSlopeDistance(double slopeDistance) {
    NativeMethods.ITurnToFeatureServoFocusProxy_setSlopeDistance(swigCPtr, slopeDistance);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

}

}
