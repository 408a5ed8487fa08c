/*
 * Wraps a native horizontal-angle turn parameter so managed code can read and set its angle and
 * query its parameter type. After each native call, any exception the native side left pending is
 * rethrown. The object keeps two native pointers: its own pointer here, and the upcast pointer
 * held by ITurnToParameterProxy. Dispose clears its own pointer first, deleting the native object
 * only if it owns it, and then lets the base clear the upcast pointer.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ITurnToParameterHorizontalAngleProxy : ITurnToParameterProxy {
  /// <summary>
  /// Hides the base field: this holds the pointer to the derived native object, while the base
  /// field holds the same object converted to the base type.
  /// </summary>
  internal new HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer goes to the base and the raw pointer stays here; both levels share the
  /// single ownership flag kept by the base.
  /// </summary>
  internal ITurnToParameterHorizontalAngleProxy(IntPtr cPtr, bool cMemoryOwn) : base(AutolockCalibrationBridge.NativeMethods.ITurnToParameterHorizontalAngleProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static new HandleRef GetHandle(ITurnToParameterHorizontalAngleProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITurnToParameterHorizontalAngleProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the shared flag before base.Dispose runs stops the base from deleting the
          // same native object a second time.
          swigCMemOwn = false;
          AutolockCalibrationBridge.NativeMethods.delete_ITurnToParameterHorizontalAngleProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    ITurnToParameterHorizontalAngleProxy equalityCheck = obj as ITurnToParameterHorizontalAngleProxy;
    if (equalityCheck == null) return false;
    // Two wrappers are equal when they point at the same native object, even if they were created
    // separately; an object not of this type is never equal.
    return (this.swigCPtr.Handle.ToInt64()==equalityCheck.swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode() {
    // On a 64-bit handle the cast keeps only the low 32 bits; equal wrappers share a handle, so
    // they still get equal hashes.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public override TurnToParameterTypeProxy getTurnToParameterType() {
    int ret = AutolockCalibrationBridge.NativeMethods.ITurnToParameterHorizontalAngleProxy_getTurnToParameterType(swigCPtr);
    // An exception raised inside the native call is stored rather than passed across the boundary,
    // and it is rethrown here before the value is returned.
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return (TurnToParameterTypeProxy)ret;
  }

  public virtual double getHorizontalAngle() {
    double ret = AutolockCalibrationBridge.NativeMethods.ITurnToParameterHorizontalAngleProxy_getHorizontalAngle(swigCPtr);
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setHorizontalAngle(double horizontalAngle) {
    AutolockCalibrationBridge.NativeMethods.ITurnToParameterHorizontalAngleProxy_setHorizontalAngle(swigCPtr, horizontalAngle);
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

}

}
