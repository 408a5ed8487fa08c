/*
 * Wraps a native vertical-angle turn parameter so managed code can read and set its angle and
 * query its parameter type. A pending native exception is rethrown after every native call. As
 * with the horizontal form, the object keeps its own native pointer here, while the base class
 * holds the upcast pointer and the shared ownership flag. Dispose deletes the native object only
 * when it is owned, then clears the base pointer through base.Dispose.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ITurnToParameterVerticalAngleProxy : ITurnToParameterProxy {
  /// <summary>
  /// Hides the base field so that native calls specific to this type receive the pointer to the
  /// derived object rather than the upcast one.
  /// </summary>
  internal new HandleRef swigCPtr;

  internal ITurnToParameterVerticalAngleProxy(IntPtr cPtr, bool cMemoryOwn) : base(AutolockCalibrationBridge.NativeMethods.ITurnToParameterVerticalAngleProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static new HandleRef GetHandle(ITurnToParameterVerticalAngleProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITurnToParameterVerticalAngleProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Resetting the shared flag here means base.Dispose finds it false and leaves the
          // already deleted object alone.
          swigCMemOwn = false;
          AutolockCalibrationBridge.NativeMethods.delete_ITurnToParameterVerticalAngleProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    ITurnToParameterVerticalAngleProxy equalityCheck = obj as ITurnToParameterVerticalAngleProxy;
    if (equalityCheck == null) return false;
    // Equality is identity of the native object, so two wrappers made over the same pointer
    // compare equal.
    return (this.swigCPtr.Handle.ToInt64()==equalityCheck.swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public override TurnToParameterTypeProxy getTurnToParameterType() {
    // The native call for this derived type answers the query, not the base one.
    int ret = AutolockCalibrationBridge.NativeMethods.ITurnToParameterVerticalAngleProxy_getTurnToParameterType(swigCPtr);
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return (TurnToParameterTypeProxy)ret;
  }

  public virtual double getVerticalAngle() {
    double ret = AutolockCalibrationBridge.NativeMethods.ITurnToParameterVerticalAngleProxy_getVerticalAngle(swigCPtr);
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setVerticalAngle(double verticalAngle) {
    // The angle is stored natively before the exception check, so a thrown exception comes from
    // the native setter itself.
    AutolockCalibrationBridge.NativeMethods.ITurnToParameterVerticalAngleProxy_setVerticalAngle(swigCPtr, verticalAngle);
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

}

}
