/*
 * Base wrapper for a native turn-to feature: it holds the native handle, the ownership flag and
 * the cleanup that the Speed, DualSpeed and ServoFocus wrappers extend. getType reports which kind
 * the native object is. The three static getters return a typed wrapper for it, or null when the
 * native call yields a zero pointer.
 */
using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;


namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class ITurnToFeatureProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object in Dispose; derived classes clear it
  /// first so the delete happens only once.
  /// </summary>
  protected bool swigCMemOwn;

  internal ITurnToFeatureProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ITurnToFeatureProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITurnToFeatureProxy() {
     Dispose();
  }

  /// <summary>
  /// Runs under a lock on this object and can be called twice, because the handle is zeroed after
  /// the first call. Finalization is suppressed, so the finalizer does not repeat the work.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ITurnToFeatureProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Wrappers are equal when they hold the same native address, so two separate wrappers around one
  /// object compare equal.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
	if (obj is ITurnToFeatureProxy)
      equal = (((ITurnToFeatureProxy)obj).swigCPtr.Handle == swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual TurnToFeatureTypeProxy getType() {
    int ret = NativeMethods.ITurnToFeatureProxy_getType(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    // The cast accepts any integer, so a value with no named member in TurnToFeatureTypeProxy
    // comes back as a bare number.
    return (TurnToFeatureTypeProxy)ret;
  }

  public static ITurnToFeatureSpeedProxy getTurnToFeatureSpeed(ITurnToFeatureProxy iObj) {
    IntPtr cPtr = NativeMethods.ITurnToFeatureProxy_getTurnToFeatureSpeed(ITurnToFeatureProxy.GetCPtr(iObj));
    // A null iObj becomes a zero handle through GetCPtr. A non-zero result is wrapped without
    // ownership, so disposing it never deletes the native object.
    ITurnToFeatureSpeedProxy ret = (cPtr == IntPtr.Zero) ? null : new ITurnToFeatureSpeedProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static ITurnToFeatureDualSpeedProxy getTurnToFeatureDualSpeed(ITurnToFeatureProxy iObj) {
    IntPtr cPtr = NativeMethods.ITurnToFeatureProxy_getTurnToFeatureDualSpeed(ITurnToFeatureProxy.GetCPtr(iObj));
    ITurnToFeatureDualSpeedProxy ret = (cPtr == IntPtr.Zero) ? null : new ITurnToFeatureDualSpeedProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static ITurnToFeatureServoFocusProxy getTurnToFeatureServoFocus(ITurnToFeatureProxy iObj) {
    IntPtr cPtr = NativeMethods.ITurnToFeatureProxy_getTurnToFeatureServoFocus(ITurnToFeatureProxy.GetCPtr(iObj));
    ITurnToFeatureServoFocusProxy ret = (cPtr == IntPtr.Zero) ? null : new ITurnToFeatureServoFocusProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
