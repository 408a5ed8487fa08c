/*
 * Wraps a native turn-to feature with a single speed, its setter and a read-only maximum speed, on
 * top of ITurnToFeatureProxy. ITurnToFeatureProxy.getTurnToFeatureSpeed builds these wrappers
 * without ownership, so their Dispose only clears handles in that case.
 */
using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;


namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class ITurnToFeatureSpeedProxy : ITurnToFeatureProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast address while this class keeps cPtr, so base calls and speed calls
  /// each use a handle of the matching type.
  /// </summary>
  internal ITurnToFeatureSpeedProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.ITurnToFeatureSpeedProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ITurnToFeatureSpeedProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer calls Dispose, which suppresses finalization, so after an explicit Dispose the
  /// finalizer does not run.
  /// </summary>
  ~ITurnToFeatureSpeedProxy() {
     Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ITurnToFeatureSpeedProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
	if (obj is ITurnToFeatureSpeedProxy)
      equal = (((ITurnToFeatureSpeedProxy)obj).swigCPtr.Handle == swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getSpeed() {
    double ret = NativeMethods.ITurnToFeatureSpeedProxy_getSpeed(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The value is passed on unchecked; this wrapper does not compare it with getMaximumSpeed.
  /// </summary>
  public virtual void setSpeed(double speed) {
    NativeMethods.ITurnToFeatureSpeedProxy_setSpeed(swigCPtr, speed);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual double getMaximumSpeed() {
    double ret = NativeMethods.ITurnToFeatureSpeedProxy_getMaximumSpeed(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
