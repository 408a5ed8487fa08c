/*
 * Wraps a native turn-to feature that has separate vertical and horizontal angle speeds and a
 * maximum speed, built on ITurnToFeatureProxy. Each accessor passes this wrapper's handle to a
 * NativeMethods call and then rethrows any exception the native side left pending. The wrapper
 * holds two handles to one native object: its own here, and an upcast one in the base. Dispose
 * clears both.
 */
using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;


namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class ITurnToFeatureDualSpeedProxy : ITurnToFeatureProxy {
  /// <summary>
  /// Handle to the native object as this derived type; the base keeps a separately upcast handle
  /// for its own calls.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the address after ITurnToFeatureDualSpeedProxy_SWIGUpcast, while cPtr itself
  /// is kept here; cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  internal ITurnToFeatureDualSpeedProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.ITurnToFeatureDualSpeedProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ITurnToFeatureDualSpeedProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITurnToFeatureDualSpeedProxy() {
     Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before base.Dispose runs stops the base from deleting the same
          // object a second time through its upcast handle.
          swigCMemOwn = false;
          NativeMethods.delete_ITurnToFeatureDualSpeedProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
	if (obj is ITurnToFeatureDualSpeedProxy)
      equal = (((ITurnToFeatureDualSpeedProxy)obj).swigCPtr.Handle == swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getVerticalAngleSpeed() {
    double ret = NativeMethods.ITurnToFeatureDualSpeedProxy_getVerticalAngleSpeed(swigCPtr);
    // A native failure is left pending instead of crossing the boundary; it is taken and thrown
    // here, and the value read above is discarded.
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setVerticalAngleSpeed(double verticalAngleSpeed) {
    NativeMethods.ITurnToFeatureDualSpeedProxy_setVerticalAngleSpeed(swigCPtr, verticalAngleSpeed);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual double getHorizontalAngleSpeed() {
    double ret = NativeMethods.ITurnToFeatureDualSpeedProxy_getHorizontalAngleSpeed(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setHorizontalAngleSpeed(double horizontalAngleSpeed) {
    NativeMethods.ITurnToFeatureDualSpeedProxy_setHorizontalAngleSpeed(swigCPtr, horizontalAngleSpeed);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual double getMaximumSpeed() {
    double ret = NativeMethods.ITurnToFeatureDualSpeedProxy_getMaximumSpeed(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
