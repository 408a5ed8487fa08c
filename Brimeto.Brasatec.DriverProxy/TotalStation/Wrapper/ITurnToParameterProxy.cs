/*
 * Wraps a native turn parameter, forwards its type query to native code, and offers static helpers
 * that view a base parameter as its horizontal, vertical or angle form. Each helper passes the
 * base handle to native code and wraps the returned pointer without taking ownership, so the
 * source parameter must outlive the view. A pending native exception is checked and rethrown after
 * every native call. Derived wrappers share the swigCMemOwn flag and call this Dispose last, so
 * the native object is deleted at most once.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ITurnToParameterProxy : IDisposable {
  internal HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native object; a derived Dispose clears it before
  /// calling this Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  internal ITurnToParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so the static helpers can pass a missing object to
  /// native code.
  /// </summary>
  internal static HandleRef GetHandle(ITurnToParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose for wrappers that were never disposed explicitly; an explicit Dispose suppresses
  /// this finalizer.
  /// </summary>
  ~ITurnToParameterProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock makes concurrent Dispose calls run one at a time; a repeat call finds a zero handle
    // and deletes nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AutolockCalibrationBridge.NativeMethods.delete_ITurnToParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    ITurnToParameterProxy equalityCheck = obj as ITurnToParameterProxy;
    if (equalityCheck == null) return false;
    return (this.swigCPtr.Handle.ToInt64()==equalityCheck.swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Overridden by each derived wrapper so that the query reaches the native function for the
  /// derived type.
  /// </summary>
  public virtual TurnToParameterTypeProxy getTurnToParameterType() {
    int ret = AutolockCalibrationBridge.NativeMethods.ITurnToParameterProxy_getTurnToParameterType(swigCPtr);
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    // Casting to the enum does not check the value, so an int outside its named members passes
    // through unchanged.
    return (TurnToParameterTypeProxy)ret;
  }

  public static ITurnToParameterHorizontalAngleProxy getTurnToParameterHorizontalAngle(ITurnToParameterProxy iObj) {
    // A null iObj is sent to native code as a zero handle.
    IntPtr cPtr = AutolockCalibrationBridge.NativeMethods.ITurnToParameterHorizontalAngleProxy_getTurnToParameterHorizontalAngle(ITurnToParameterProxy.GetHandle(iObj));
    // A zero pointer gives null; otherwise false marks the view as borrowed, so disposing it only
    // clears its pointers and never deletes the native object.
    ITurnToParameterHorizontalAngleProxy ret = (cPtr == IntPtr.Zero) ? null : new ITurnToParameterHorizontalAngleProxy(cPtr, false);
    // The view is built before this check, so a pending exception discards it.
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static ITurnToParameterVerticalAngleProxy getTurnToParameterVerticalAngle(ITurnToParameterProxy iObj) {
    IntPtr cPtr = AutolockCalibrationBridge.NativeMethods.ITurnToParameterVerticalAngleProxy_getTurnToParameterVerticalAngle(ITurnToParameterProxy.GetHandle(iObj));
    ITurnToParameterVerticalAngleProxy ret = (cPtr == IntPtr.Zero) ? null : new ITurnToParameterVerticalAngleProxy(cPtr, false);
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static ITurnToParameterAngleProxy getTurnToParameterAngle(ITurnToParameterProxy iObj) {
    IntPtr cPtr = AutolockCalibrationBridge.NativeMethods.ITurnToParameterAngleProxy_getTurnToParameterAngle(ITurnToParameterProxy.GetHandle(iObj));
    ITurnToParameterAngleProxy ret = (cPtr == IntPtr.Zero) ? null : new ITurnToParameterAngleProxy(cPtr, false);
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
